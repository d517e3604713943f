/*
 * Checks each job of the Model1 context with xUnit, one fact per job. Every fact that touches the
 * database creates its own user, named with a new Guid, and queries only by that name or id, so no
 * fact depends on another or on rows already stored. AddUserWithEntries is the shared setup: it
 * saves the user first so the user's id exists, then saves two entries with fixed G_Time values.
 * Most facts read their results back through a new context, so the assertions see stored rows and
 * not objects still tracked by the writing context.
 */
extern alias Model1;
using System;
using System.Configuration;
using System.Data;
using System.Data.EntityClient;
using System.Linq;
using Model1::mymvc.Models;
using Xunit;

// The jobs of UserEntities (Model1) against PostgreSQL.
public class Model1Tests {
    static readonly string ConnectionString = ConfigurationManager.ConnectionStrings["UserEntities"].ConnectionString;

    // A new user with two entries: the first added by user_id, the later one through the users navigation property.
    static users AddUserWithEntries(UserEntities db) {
        // The id given as 0 is replaced at SaveChanges by the one the database assigns, and the
        // first entry below needs that id.
        var user = users.Createusers(0, "user" + Guid.NewGuid(), "secret");
        db.AddTousers(user);
        db.SaveChanges();
        var first = guestbook.Createguestbook(0, user.id, "first");
        // Fixed dates make the order by time certain: second is one day newer than first.
        first.G_Time = new DateTime(2026, 1, 1);
        var second = guestbook.Createguestbook(0, 0, "second");
        second.G_Time = new DateTime(2026, 1, 2);
        db.AddToguestbook(first);
        db.AddToguestbook(second);
        // This entry is linked only after it was added with user_id 0, so the saved user_id has to
        // come from the relationship.
        second.users = user;
        db.SaveChanges();
        return user;
    }

    [Fact]
    public void OpensTheContextAllThreeWays() {
        string name;
        using (var db = new UserEntities()) {
            name = AddUserWithEntries(db).username;
        }
        // The context opened by connection string and the one opened by EntityConnection must each
        // see exactly the one user saved above.
        using (var db = new UserEntities(ConnectionString)) {
            Assert.Equal(1, db.users.Count(u => u.username == name));
        }
        using (var db = new UserEntities(new EntityConnection(ConnectionString))) {
            Assert.Equal(1, db.users.Count(u => u.username == name));
        }
    }

    [Fact]
    public void AddsUsersWithTheirOptionalColumnsAndIdsFromTheDatabase() {
        var user = users.Createusers(0, "user" + Guid.NewGuid(), "secret");
        user.User_qx = 2; user.Sex = "m"; user.Email = "e@example.org"; user.User_img = "u.png";
        using (var db = new UserEntities()) {
            db.AddTousers(user);
            db.SaveChanges();
        }
        // The id was 0 before saving, so a nonzero value shows that the database id was written
        // back into the object.
        Assert.NotEqual(0, user.id);
        using (var db = new UserEntities()) {
            var stored = db.users.First(u => u.id == user.id);
            // Comparing two object arrays checks all four optional columns, of mixed types, in one
            // assertion.
            Assert.Equal(new object[] { 2, "m", "e@example.org", "u.png" }, new object[] { stored.User_qx, stored.Sex, stored.Email, stored.User_img });
        }
    }

    [Fact]
    public void AddsEntriesByUserIdAndByNavigation() {
        int id;
        using (var db = new UserEntities()) {
            id = AddUserWithEntries(db).id;
        }
        using (var db = new UserEntities()) {
            // Ordering by gb_id expects ids in the order the entries were added. Both rows must
            // carry the user's id, including the one linked only through navigation.
            Assert.Equal(new[] { "first", "second" }, db.guestbook.Where(g => g.user_id == id).OrderBy(g => g.gb_id).Select(g => g.G_content).ToArray());
        }
    }

    [Fact]
    public void QueriesUsersAndEntries() {
        using (var db = new UserEntities()) {
            var user = AddUserWithEntries(db);
            string name = user.username, password = "secret";
            // A second context, so the queries return rows read from the database rather than the
            // outer context's tracked objects.
            using (var fresh = new UserEntities()) {
                Assert.Equal(user.id, fresh.users.Where(u => u.username == name && u.password == password).FirstOrDefault().id);
                // The lambdas capture password, so the next query uses the changed value and
                // matches nothing.
                password = "wrong";
                Assert.Null(fresh.users.FirstOrDefault(u => u.username == name && u.password == password));
                var mine = fresh.guestbook.Where(g => g.user_id == user.id);
                Assert.Equal(new[] { "second", "first" }, mine.OrderByDescending(g => g.G_Time).Select(g => g.G_content).ToArray());
                Assert.Equal(2, mine.Count());
                // Newest first gives second, then first; skipping one and taking one leaves first.
                Assert.Equal("first", mine.OrderByDescending(g => g.G_Time).Skip(1).Take(1).Single().G_content);
            }
        }
    }

    [Fact]
    public void LazyLoadsBothEndsOfTheRelationship() {
        users user;
        using (var db = new UserEntities()) {
            user = AddUserWithEntries(db);
        }
        // Each end is read in its own new context, so the navigation property has to load from the
        // database instead of being filled from tracked objects.
        using (var db = new UserEntities()) {
            Assert.Equal(user.username, db.guestbook.First(g => g.user_id == user.id).users.username);
        }
        using (var db = new UserEntities()) {
            Assert.Equal(2, db.users.First(u => u.id == user.id).guestbook.Count);
        }
    }

    [Fact]
    public void ChangesAndDeletesEntries() {
        int id;
        using (var db = new UserEntities()) {
            id = AddUserWithEntries(db).id;
        }
        using (var db = new UserEntities()) {
            // Sorting by gb_id puts first at index 0 and second at index 1; the update and the
            // delete go out in one SaveChanges.
            var entries = db.guestbook.Where(g => g.user_id == id).OrderBy(g => g.gb_id).ToList();
            entries[0].G_HF_Content = "reply";
            db.DeleteObject(entries[1]);
            db.SaveChanges();
        }
        using (var db = new UserEntities()) {
            Assert.Equal(new[] { "reply" }, db.guestbook.Where(g => g.user_id == id).Select(g => g.G_HF_Content).ToArray());
        }
    }

    [Fact]
    public void RejectsNullInARequiredString() {
        // No context is opened, because the generated setter throws before any database work.
        Assert.Throws<ConstraintException>(() => guestbook.Createguestbook(0, 0, "x").G_content = null);
    }
}
