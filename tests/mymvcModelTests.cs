/*
 * Runs the same jobs as the Model1 facts, here against the userEntities3 context, whose entries
 * also require an image. Each fact that touches the database creates its own Guid-named user and
 * reads back only that user's rows, usually through a new context, so the facts stay independent
 * of one another and of older data. AddUserWithEntries saves the user first so the entries can use
 * its id. It then links one entry by user_id and the other through navigation, with fixed times
 * that make the second the newer.
 */
extern alias mymvcModel;
using System;
using System.Configuration;
using System.Data;
using System.Data.EntityClient;
using System.Linq;
using mymvcModel::mymvc.Models;
using Xunit;

// The jobs of userEntities3 (mymvcModel) against PostgreSQL.
public class mymvcModelTests {
    static readonly string ConnectionString = ConfigurationManager.ConnectionStrings["userEntities3"].ConnectionString;

    // A new user with two entries: the first added by user_id, the later one through the users navigation property.
    static users AddUserWithEntries(userEntities3 db) {
        // The Guid keeps this user apart from every other fact's; the id of 0 is replaced at
        // SaveChanges.
        var user = users.Createusers(0, "user" + Guid.NewGuid(), "secret");
        db.AddTousers(user);
        db.SaveChanges();
        // This model's Createguestbook also takes the required image.
        var first = guestbook.Createguestbook(0, user.id, "first", "first.png");
        first.G_Time = new DateTime(2026, 1, 1);
        var second = guestbook.Createguestbook(0, 0, "second", "second.png");
        second.G_Time = new DateTime(2026, 1, 2);
        db.AddToguestbook(first);
        db.AddToguestbook(second);
        // This entry is linked after being added with user_id 0, so its saved user_id has to come
        // from the relationship.
        second.users = user;
        db.SaveChanges();
        return user;
    }

    [Fact]
    public void OpensTheContextAllThreeWays() {
        string name;
        using (var db = new userEntities3()) {
            name = AddUserWithEntries(db).username;
        }
        using (var db = new userEntities3(ConnectionString)) {
            Assert.Equal(1, db.users.Count(u => u.username == name));
        }
        using (var db = new userEntities3(new EntityConnection(ConnectionString))) {
            Assert.Equal(1, db.users.Count(u => u.username == name));
        }
    }

    [Fact]
    public void AddsUsersWithIdsFromTheDatabase() {
        // Two users are saved in one SaveChanges. Each gets a database id, and the second's must
        // equal the id stored under its name, which shows the ids were written back to the right
        // objects.
        var first = users.Createusers(0, "user" + Guid.NewGuid(), "secret");
        var second = users.Createusers(0, "user" + Guid.NewGuid(), "secret");
        using (var db = new userEntities3()) {
            db.AddTousers(first);
            db.AddTousers(second);
            db.SaveChanges();
        }
        Assert.NotEqual(0, first.id);
        using (var db = new userEntities3()) {
            Assert.Equal(second.id, db.users.First(u => u.username == second.username).id);
        }
    }

    [Fact]
    public void AddsEntriesByUserIdAndByNavigation() {
        int id;
        using (var db = new userEntities3()) {
            id = AddUserWithEntries(db).id;
        }
        using (var db = new userEntities3()) {
            // Ordering by gb_id expects the order in which the entries were added, and both rows
            // must carry the user's id.
            Assert.Equal(new[] { "first", "second" }, db.guestbook.Where(g => g.user_id == id).OrderBy(g => g.gb_id).Select(g => g.G_content).ToArray());
        }
    }

    [Fact]
    public void QueriesUsersAndEntries() {
        using (var db = new userEntities3()) {
            var user = AddUserWithEntries(db);
            string name = user.username, password = "secret";
            // A separate context, so the results come from the database and not from the outer
            // context's tracked objects.
            using (var fresh = new userEntities3()) {
                Assert.Equal(user.id, fresh.users.Where(u => u.username == name && u.password == password).FirstOrDefault().id);
                // The queries capture password, so the next one uses "wrong" and must find no
                // user.
                password = "wrong";
                Assert.Null(fresh.users.FirstOrDefault(u => u.username == name && u.password == password));
                var mine = fresh.guestbook.Where(g => g.user_id == user.id);
                Assert.Equal(new[] { "second", "first" }, mine.OrderByDescending(g => g.G_Time).Select(g => g.G_content).ToArray());
                Assert.Equal(2, mine.Count());
                // Sorted newest first, the entries are second, then first; Skip(1).Take(1) leaves
                // only first.
                Assert.Equal("first", mine.OrderByDescending(g => g.G_Time).Skip(1).Take(1).Single().G_content);
            }
        }
    }

    [Fact]
    public void LazyLoadsBothEndsOfTheRelationship() {
        users user;
        using (var db = new userEntities3()) {
            user = AddUserWithEntries(db);
        }
        // Each end of the relationship is read in a fresh context, so it has to load from the
        // database.
        using (var db = new userEntities3()) {
            Assert.Equal(user.username, db.guestbook.First(g => g.user_id == user.id).users.username);
        }
        using (var db = new userEntities3()) {
            Assert.Equal(2, db.users.First(u => u.id == user.id).guestbook.Count);
        }
    }

    [Fact]
    public void ChangesAndDeletesEntries() {
        int id;
        using (var db = new userEntities3()) {
            id = AddUserWithEntries(db).id;
        }
        using (var db = new userEntities3()) {
            var entries = db.guestbook.Where(g => g.user_id == id).OrderBy(g => g.gb_id).ToList();
            // In this model the change goes to G_Img, the required image column.
            entries[0].G_Img = "changed.png";
            db.DeleteObject(entries[1]);
            db.SaveChanges();
        }
        using (var db = new userEntities3()) {
            // Only the first entry is left, and it carries the changed image.
            Assert.Equal(new[] { "changed.png" }, db.guestbook.Where(g => g.user_id == id).Select(g => g.G_Img).ToArray());
        }
    }

    [Fact]
    public void RejectsNullInARequiredString() {
        // The setter refuses null for the required G_Img before any context is involved.
        Assert.Throws<ConstraintException>(() => guestbook.Createguestbook(0, 0, "x", "x.png").G_Img = null);
    }

}
