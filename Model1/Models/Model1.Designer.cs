using System.Data.Objects;

[assembly: global::System.Data.Objects.DataClasses.EdmSchemaAttribute()]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("userModel", "FK_guestbook_users", "users", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(mymvc.Models.users), "guestbook", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(mymvc.Models.guestbook), true)]

namespace mymvc.Models {
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class UserEntities : ObjectContext {
        #region Constructors
    
        /// <summary>
        /// Initializes a new UserEntities object using the connection string found in the 'UserEntities' section of the application configuration file.
        /// </summary>
        public UserEntities() : 
                base("name=UserEntities", "UserEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new UserEntities object.
        /// </summary>
        public UserEntities(string connectionString) : 
                base(connectionString, "UserEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new UserEntities object.
        /// </summary>
        public UserEntities(global::System.Data.EntityClient.EntityConnection connection) : 
                base(connection, "UserEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        partial void OnContextCreated();
    
        #endregion
    
        #region ObjectSet Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<guestbook> guestbook {
            get {
                if ((_guestbook == null)) {
                    _guestbook = base.CreateObjectSet<guestbook>("guestbook");
                }
                return _guestbook;
            }
        }
        private ObjectSet<guestbook> _guestbook;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<users> users {
            get {
                if ((_users == null)) {
                    _users = base.CreateObjectSet<users>("users");
                }
                return _users;
            }
        }
        private ObjectSet<users> _users;
        #endregion
    
        #region AddTo Methods
        /// <summary>
        /// Deprecated Method for adding a new object to the guestbook EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToguestbook(guestbook guestbook) {
            base.AddObject("guestbook", guestbook);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the users EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTousers(users users) {
            base.AddObject("users", users);
        }
        #endregion
    }
    #endregion

    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="userModel", Name="guestbook")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class guestbook : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new guestbook object.
        /// </summary>
        /// <param name="gb_id">Initial value of the gb_id property.</param>
        /// <param name="user_id">Initial value of the user_id property.</param>
        /// <param name="g_content">Initial value of the G_content property.</param>
        public static guestbook Createguestbook(int gb_id, int user_id, string g_content) {
            guestbook guestbook = new guestbook();
            guestbook.gb_id = gb_id;
            guestbook.user_id = user_id;
            guestbook.G_content = g_content;
            return guestbook;
        }

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int gb_id {
            get {
                return _gb_id;
            }
            set {
                if ((_gb_id != value)) {
                    Ongb_idChanging(value);
                    ReportPropertyChanging("gb_id");
                    _gb_id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("gb_id");
                    Ongb_idChanged();
                }
            }
        }
        private int _gb_id;
        partial void Ongb_idChanging(int value);
        partial void Ongb_idChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int user_id {
            get {
                return _user_id;
            }
            set {
                Onuser_idChanging(value);
                ReportPropertyChanging("user_id");
                _user_id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("user_id");
                Onuser_idChanged();
            }
        }
        private int _user_id;
        partial void Onuser_idChanging(int value);
        partial void Onuser_idChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string G_content {
            get {
                return _G_content;
            }
            set {
                OnG_contentChanging(value);
                ReportPropertyChanging("G_content");
                _G_content = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("G_content");
                OnG_contentChanged();
            }
        }
        private string _G_content;
        partial void OnG_contentChanging(string value);
        partial void OnG_contentChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> G_Time {
            get {
                return _G_Time;
            }
            set {
                OnG_TimeChanging(value);
                ReportPropertyChanging("G_Time");
                _G_Time = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("G_Time");
                OnG_TimeChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _G_Time;
        partial void OnG_TimeChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnG_TimeChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string G_Title {
            get {
                return _G_Title;
            }
            set {
                OnG_TitleChanging(value);
                ReportPropertyChanging("G_Title");
                _G_Title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("G_Title");
                OnG_TitleChanged();
            }
        }
        private string _G_Title;
        partial void OnG_TitleChanging(string value);
        partial void OnG_TitleChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string G_HF_Content {
            get {
                return _G_HF_Content;
            }
            set {
                OnG_HF_ContentChanging(value);
                ReportPropertyChanging("G_HF_Content");
                _G_HF_Content = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("G_HF_Content");
                OnG_HF_ContentChanged();
            }
        }
        private string _G_HF_Content;
        partial void OnG_HF_ContentChanging(string value);
        partial void OnG_HF_ContentChanged();
    
        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("userModel", "FK_guestbook_users", "users")]
        public users users {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<users>("userModel.FK_guestbook_users", "users").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<users>("userModel.FK_guestbook_users", "users").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<users> usersReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<users>("userModel.FK_guestbook_users", "users");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<users>("userModel.FK_guestbook_users", "users", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="userModel", Name="users")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class users : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new users object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        /// <param name="username">Initial value of the username property.</param>
        /// <param name="password">Initial value of the password property.</param>
        public static users Createusers(int id, string username, string password) {
            users users = new users();
            users.id = id;
            users.username = username;
            users.password = password;
            return users;
        }

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int id {
            get {
                return _id;
            }
            set {
                if ((_id != value)) {
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        private int _id;
        partial void OnidChanging(int value);
        partial void OnidChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string username {
            get {
                return _username;
            }
            set {
                OnusernameChanging(value);
                ReportPropertyChanging("username");
                _username = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("username");
                OnusernameChanged();
            }
        }
        private string _username;
        partial void OnusernameChanging(string value);
        partial void OnusernameChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string password {
            get {
                return _password;
            }
            set {
                OnpasswordChanging(value);
                ReportPropertyChanging("password");
                _password = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("password");
                OnpasswordChanged();
            }
        }
        private string _password;
        partial void OnpasswordChanging(string value);
        partial void OnpasswordChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> User_qx {
            get {
                return _User_qx;
            }
            set {
                OnUser_qxChanging(value);
                ReportPropertyChanging("User_qx");
                _User_qx = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("User_qx");
                OnUser_qxChanged();
            }
        }
        private global::System.Nullable<int> _User_qx;
        partial void OnUser_qxChanging(global::System.Nullable<int> value);
        partial void OnUser_qxChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Sex {
            get {
                return _Sex;
            }
            set {
                OnSexChanging(value);
                ReportPropertyChanging("Sex");
                _Sex = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Sex");
                OnSexChanged();
            }
        }
        private string _Sex;
        partial void OnSexChanging(string value);
        partial void OnSexChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return _Email;
            }
            set {
                OnEmailChanging(value);
                ReportPropertyChanging("Email");
                _Email = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
                OnEmailChanged();
            }
        }
        private string _Email;
        partial void OnEmailChanging(string value);
        partial void OnEmailChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string User_img {
            get {
                return _User_img;
            }
            set {
                OnUser_imgChanging(value);
                ReportPropertyChanging("User_img");
                _User_img = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("User_img");
                OnUser_imgChanged();
            }
        }
        private string _User_img;
        partial void OnUser_imgChanging(string value);
        partial void OnUser_imgChanged();
    
        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("userModel", "FK_guestbook_users", "guestbook")]
        public global::System.Data.Objects.DataClasses.EntityCollection<guestbook> guestbook {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<guestbook>("userModel.FK_guestbook_users", "guestbook");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<guestbook>("userModel.FK_guestbook_users", "guestbook", value);
                }
            }
        }

        #endregion
    }
    #endregion
    
}
