// Stand-in for an EF4 store provider for PostgreSQL, which no registry serves: the factory that
// system.data/DbProviderFactories names, its DbProviderServices and its provider manifest.
// Connections, commands and parameters are Npgsql's own.
using System;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Npgsql;

namespace Ef4Npgsql {
    public sealed class Ef4NpgsqlFactory : DbProviderFactory, IServiceProvider {
        public static readonly Ef4NpgsqlFactory Instance = new Ef4NpgsqlFactory();

        // Mono's System.Data.Entity lacks the System.Data.Resources.*.xsd schemas that EF4 reads with
        // every model and manifest; EntityFramework 6 holds the same schemas under the same names.
        static Ef4NpgsqlFactory() {
            AppDomain.CurrentDomain.ResourceResolve += (sender, args) => args.Name.StartsWith("System.Data.Resources.")
                ? Assembly.Load("EntityFramework, Version=6.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089") : null;
        }

        public override DbConnection CreateConnection() { return new NpgsqlConnection(); }

        public object GetService(Type serviceType) {
            return serviceType == typeof(DbProviderServices) ? Ef4NpgsqlServices.Instance : null;
        }
    }

    public sealed class Ef4NpgsqlServices : DbProviderServices {
        public static readonly Ef4NpgsqlServices Instance = new Ef4NpgsqlServices();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree) {
            return CreateCommandDefinition(SqlGenerator.Generate(commandTree));
        }

        /// <summary>
        /// The connection argument is ignored and every server gets the token "15", whereas a full
        /// provider would derive the token from the connection.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) { return "15"; }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) { return new Ef4NpgsqlManifest(); }
    }

    sealed class Ef4NpgsqlManifest : DbXmlEnabledProviderManifest {
        /// <summary>
        /// Only int4, text and timestamp are declared. For any other EDM type, GetStoreType's First
        /// finds no match and throws InvalidOperationException.
        /// </summary>
        const string Xml = @"<ProviderManifest Namespace=""Ef4Npgsql"" xmlns=""http://schemas.microsoft.com/ado/2006/04/edm/providermanifest""><Types>
<Type Name=""int4"" PrimitiveTypeKind=""Int32"" />
<Type Name=""text"" PrimitiveTypeKind=""String""><FacetDescriptions><MaxLength DefaultValue=""1073741823"" Constant=""true"" /><Unicode DefaultValue=""true"" Constant=""true"" /><FixedLength DefaultValue=""false"" Constant=""true"" /></FacetDescriptions></Type>
<Type Name=""timestamp"" PrimitiveTypeKind=""DateTime""><FacetDescriptions><Precision DefaultValue=""6"" Minimum=""0"" Maximum=""6"" Constant=""false"" /></FacetDescriptions></Type>
</Types></ProviderManifest>";

        public Ef4NpgsqlManifest() : base(XmlReader.Create(new StringReader(Xml))) { }

        public override TypeUsage GetEdmType(TypeUsage storeType) {
            return TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind));
        }

        public override TypeUsage GetStoreType(TypeUsage edmType) {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            return TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(t => t.PrimitiveTypeKind == kind));
        }

        protected override XmlReader GetDbInformation(string informationType) { throw new NotSupportedException(informationType); }
    }
}
