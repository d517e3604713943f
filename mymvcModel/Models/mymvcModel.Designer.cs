[assembly: System.Data.Objects.DataClasses.EdmSchemaAttribute()]
[assembly: System.Data.Objects.DataClasses.EdmRelationshipAttribute("userModel", "FK_guestbook_users", "users", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(mymvc.Models.users), "guestbook", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(mymvc.Models.guestbook), true)]

namespace mymvc.Models {
    public class userEntities3 : System.Data.Objects.ObjectContext {
        private System.Data.Objects.ObjectSet<guestbook> _guestbook;
        private System.Data.Objects.ObjectSet<users> _users;
        public userEntities3() : base("name=userEntities3", "userEntities3") { ContextOptions.LazyLoadingEnabled = true; }
        public userEntities3(string connectionString) : base(connectionString, "userEntities3") { ContextOptions.LazyLoadingEnabled = true; }
        public userEntities3(System.Data.EntityClient.EntityConnection connection) : base(connection, "userEntities3") { ContextOptions.LazyLoadingEnabled = true; }
        public System.Data.Objects.ObjectSet<guestbook> guestbook { get { if ((_guestbook == null)) { _guestbook = CreateObjectSet<guestbook>("guestbook"); } return _guestbook; } }
        public System.Data.Objects.ObjectSet<users> users { get { if ((_users == null)) { _users = CreateObjectSet<users>("users"); } return _users; } }
        public void AddToguestbook(guestbook guestbook) { AddObject("guestbook", guestbook); }
        public void AddTousers(users users) { AddObject("users", users); }
    }
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="userModel", Name="guestbook")]
    public class guestbook : System.Data.Objects.DataClasses.EntityObject {
        public static guestbook Createguestbook(int gb_id, int user_id, string g_content, string g_Img) {
            guestbook guestbook = new guestbook();
            guestbook.gb_id = gb_id;
            guestbook.user_id = user_id;
            guestbook.G_content = g_content;
            guestbook.G_Img = g_Img;
            return guestbook;
        }
        private int _gb_id;
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int gb_id {
            get { 
                return _gb_id; 
            }
            set {
                if ((_gb_id != value)) {
                    ReportPropertyChanging("gb_id");
                    _gb_id = System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("gb_id");
                }
            }
        }
        private int _user_id;
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int user_id {
            get { 
                return _user_id; 
            }
            set {
                ReportPropertyChanging("user_id");
                _user_id = System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("user_id");
            }
        }
        private string _G_content;
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string G_content {
            get { 
                return _G_content; 
            }
            set {
                ReportPropertyChanging("G_content");
                _G_content = System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("G_content");
            }
        }
        private System.Nullable<System.DateTime> _G_Time;
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> G_Time {
            get { 
                return _G_Time; 
            }
            set {
                ReportPropertyChanging("G_Time");
                _G_Time = System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("G_Time");
            }
        }
        private string _G_Img;
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string G_Img {
            get { 
                return _G_Img; 
            }
            set {
                ReportPropertyChanging("G_Img");
                _G_Img = System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("G_Img");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("userModel", "FK_guestbook_users", "users")]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public users users {
            get {
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<users>("userModel.FK_guestbook_users", "users").Value;
            }
            set {
                ((System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<users>("userModel.FK_guestbook_users", "users").Value = value;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Data.Objects.DataClasses.EntityReference<users> usersReference {
            get {
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<users>("userModel.FK_guestbook_users", "users");
            }
            set {
                if ((value != null)) {
                    ((System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<users>("userModel.FK_guestbook_users", "users", value);
                }
            }
        }
    }
    [System.Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="userModel", Name="users")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class users : System.Data.Objects.DataClasses.EntityObject {
        public static users Createusers(int id, string username, string password) {
            users users = new users();
            users.id = id;
            users.username = username;
            users.password = password;
            return users;
        }
        private int _id;
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int id {
            get { 
                return _id; 
            }
            set {
                if ((_id != value)) {
                    ReportPropertyChanging("id");
                    _id = System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                }
            }
        }
        private string _username;
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string username {
            get { 
                return _username; 
            }
            set {
                ReportPropertyChanging("username");
                _username = System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("username");
            }
        }
        private string _password;
        [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string password {
            get { 
                return _password; 
            }
            set {
                ReportPropertyChanging("password");
                _password = System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("password");
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("userModel", "FK_guestbook_users", "guestbook")]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public System.Data.Objects.DataClasses.EntityCollection<guestbook> guestbook {
            get {
                return ((System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<guestbook>("userModel.FK_guestbook_users", "guestbook");
            }
            set {
                if ((value != null)) {
                    ((System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<guestbook>("userModel.FK_guestbook_users", "guestbook", value);
                }
            }
        }
    }
}
