/*
 * Runs the same steps against two entity models, loaded from separate assemblies under the extern
 * aliases Model1 and mymvcModel. Main runs Model1 first and MymvcModel second, and the two share
 * no state. Each method adds a user and two guestbook entries, queries them, changes one entry,
 * deletes the other and reads the result back. It uses four contexts in turn: the parameterless
 * constructor, the configured connection string, an EntityConnection built from that string, then
 * the parameterless one again. The later contexts find this run's rows only through the name and
 * ids that the first block keeps in locals.
 */
extern alias Model1;
extern alias mymvcModel;
using System;
using System.Configuration;
using System.Data;
using System.Data.EntityClient;
using System.Linq;
using V1 = Model1::mymvc.Models;
using V2 = mymvcModel::mymvc.Models;

// Does each job of both mymvc models once, on data that it makes, and prints what came back.
static class Program {
    static void Main() {
        Model1();
        MymvcModel();
    }

    static void Model1() {
        Console.WriteLine("Model1: UserEntities");
        // The tick count makes the user name differ from run to run, so the login queries match
        // this run's user and not one left by an earlier run.
        string name = "alice" + DateTime.Now.Ticks, connectionString = ConfigurationManager.ConnectionStrings["UserEntities"].ConnectionString;
        int firstId, secondId;
        using (var db = new V1.UserEntities()) {
            // The id given as 0 is replaced by the one the database assigns at SaveChanges, which
            // the message below prints.
            var user = V1.users.Createusers(0, name, "secret");
            user.User_qx = 1; user.Sex = "f"; user.Email = name + "@example.org"; user.User_img = "alice.png";
            db.AddTousers(user);
            db.SaveChanges();
            Console.WriteLine("  added user " + user.username + ": id " + user.id);
            // The first entry is linked by copying user.id into user_id, and that id is known only
            // after the SaveChanges above.
            var first = V1.guestbook.Createguestbook(0, user.id, "Hello from Alice");
            first.G_Time = DateTime.Now.AddMinutes(-5); first.G_Title = "first";
            // This entry starts with user_id 0 and is linked later by setting its users navigation
            // property; the printed user_id shows the value it holds after SaveChanges.
            var second = V1.guestbook.Createguestbook(0, 0, "Hello again");
            second.G_Time = DateTime.Now; second.G_Title = "second";
            db.AddToguestbook(first);
            db.AddToguestbook(second);
            second.users = user;
            db.SaveChanges();
            firstId = first.gb_id; secondId = second.gb_id;
            Console.WriteLine("  added entries " + firstId + " (by user_id) and " + secondId + " (by navigation, user_id " + second.user_id + ")");
        }
        using (var db = new V1.UserEntities(connectionString)) {
            var login = db.users.Where(u => u.username == name && u.password == "secret").FirstOrDefault();
            var wrong = db.users.FirstOrDefault(u => u.username == name && u.password == "wrong");
            Console.WriteLine("  login with the right password: id " + login.id + "; with a wrong one: " + (wrong == null ? "none" : "id " + wrong.id));
            // mine is a query, not a list, so each Count, sort or page below sends its own SQL.
            var mine = db.guestbook.Where(g => g.user_id == login.id);
            Console.WriteLine("  entries newest first: " + string.Join(", ", mine.OrderByDescending(g => g.G_Time).Select(g => g.G_Title)));
            // db.guestbook.Count() counts every entry in the table, earlier runs included. Sorted
            // newest first, the entries come out as second, then first, so Skip(1).Take(1) gives
            // first. Single throws unless exactly one row comes back.
            Console.WriteLine("  entries: " + mine.Count() + " of " + db.guestbook.Count() + " in all; page 2 of size 1: " + mine.OrderByDescending(g => g.G_Time).Skip(1).Take(1).Single().G_Title);
        }
        using (var db = new V1.UserEntities(new EntityConnection(connectionString))) {
            var entry = db.guestbook.First(g => g.gb_id == firstId);
            // The user and that user's guestbook collection are reached through navigation
            // properties, so the count here is 2.
            Console.WriteLine("  entry " + entry.gb_id + " was written by " + entry.users.username + ", who wrote " + entry.users.guestbook.Count + " entries");
            entry.G_HF_Content = "Thanks, Alice!";
            // This First runs in memory over the loaded collection, not as a query. SaveChanges
            // then sends the reply update and the delete together.
            db.DeleteObject(entry.users.guestbook.First(g => g.gb_id == secondId));
            db.SaveChanges();
            try {
                // The generated setter refuses null for this required column with
                // ConstraintException, so the catch prints the type; no SaveChanges follows.
                entry.G_content = null;
            } catch (ConstraintException e) {
                Console.WriteLine("  G_content = null: " + e.GetType().Name);
            }
        }
        using (var db = new V1.UserEntities()) {
            // A new context reads the rows from the database, so it sees the stored reply and
            // deletion, not objects tracked by the previous context.
            Console.WriteLine("  reply to entry " + firstId + ": " + db.guestbook.First(g => g.gb_id == firstId).G_HF_Content
                + "; entry " + secondId + (db.guestbook.FirstOrDefault(g => g.gb_id == secondId) == null ? " is deleted" : " is still there"));
        }
    }

    static void MymvcModel() {
        Console.WriteLine("mymvcModel: userEntities3");
        string name = "bob" + DateTime.Now.Ticks, connectionString = ConfigurationManager.ConnectionStrings["userEntities3"].ConnectionString;
        int firstId, secondId;
        using (var db = new V2.userEntities3()) {
            // In this model Createusers takes only id, name and password, and no optional columns
            // are set.
            var user = V2.users.Createusers(0, name, "secret");
            db.AddTousers(user);
            db.SaveChanges();
            Console.WriteLine("  added user " + user.username + ": id " + user.id);
            // Here Createguestbook also takes the image, which this model treats as required, as
            // the G_Img = null step below shows.
            var first = V2.guestbook.Createguestbook(0, user.id, "Hello from Bob", "bob1.png");
            first.G_Time = DateTime.Now.AddMinutes(-5);
            var second = V2.guestbook.Createguestbook(0, 0, "Hello again", "bob2.png");
            second.G_Time = DateTime.Now;
            db.AddToguestbook(first);
            db.AddToguestbook(second);
            second.users = user;
            db.SaveChanges();
            firstId = first.gb_id; secondId = second.gb_id;
            Console.WriteLine("  added entries " + firstId + " (by user_id) and " + secondId + " (by navigation, user_id " + second.user_id + ")");
        }
        using (var db = new V2.userEntities3(connectionString)) {
            var login = db.users.Where(u => u.username == name && u.password == "secret").FirstOrDefault();
            var wrong = db.users.FirstOrDefault(u => u.username == name && u.password == "wrong");
            Console.WriteLine("  login with the right password: id " + login.id + "; with a wrong one: " + (wrong == null ? "none" : "id " + wrong.id));
            var mine = db.guestbook.Where(g => g.user_id == login.id);
            // In this model the entries are listed by their image; the order and paging match
            // Model1's.
            Console.WriteLine("  entries newest first: " + string.Join(", ", mine.OrderByDescending(g => g.G_Time).Select(g => g.G_Img)));
            Console.WriteLine("  entries: " + mine.Count() + " of " + db.guestbook.Count() + " in all; page 2 of size 1: " + mine.OrderByDescending(g => g.G_Time).Skip(1).Take(1).Single().G_Img);
        }
        using (var db = new V2.userEntities3(new EntityConnection(connectionString))) {
            var entry = db.guestbook.First(g => g.gb_id == firstId);
            Console.WriteLine("  entry " + entry.gb_id + " was written by " + entry.users.username + ", who wrote " + entry.users.guestbook.Count + " entries");
            // The change in this model is a new image rather than a reply.
            entry.G_Img = "bob1-new.png";
            db.DeleteObject(entry.users.guestbook.First(g => g.gb_id == secondId));
            db.SaveChanges();
            try {
                entry.G_Img = null;
            } catch (ConstraintException e) {
                Console.WriteLine("  G_Img = null: " + e.GetType().Name);
            }
        }
        using (var db = new V2.userEntities3()) {
            Console.WriteLine("  image of entry " + firstId + ": " + db.guestbook.First(g => g.gb_id == firstId).G_Img
                + "; entry " + secondId + (db.guestbook.FirstOrDefault(g => g.gb_id == secondId) == null ? " is deleted" : " is still there"));
        }
    }
}
