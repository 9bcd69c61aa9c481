/*
 * Entity Framework context through which the services read and write, with one short-lived
 * instance per call. The static constructor turns off database initialization, so Entity Framework
 * never creates or checks the schema and the tables must already exist. The connection string
 * comes from the config entry named DBPaludismoEntities. With pluralizing removed, each entity
 * maps to a table named after its class, or to the name in its Table attribute, as with catSistema
 * and catCriadero.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using EntidadesPaludismo.Modelos.Android.entomologico;

namespace EntidadesPaludismo
{
    /// <summary>
    /// Contexto de la base de datos; el esquema lo crea App_Data/Paludismo.sql.
    /// </summary>
    public class DBPaludismoEntities : DbContext
    {
        static DBPaludismoEntities()
        {
            Database.SetInitializer<DBPaludismoEntities>(null);
        }

        public DBPaludismoEntities() : base("name=DBPaludismoEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }

        public DbSet<tblCenso> tblCenso { get; set; }
        public DbSet<catJurisdiccion> catJurisdiccion { get; set; }
        public DbSet<catMunicipio> catMunicipio { get; set; }
        public DbSet<catLocalidad> catLocalidad { get; set; }
        public DbSet<catUsuario> catUsuario { get; set; }
        public DbSet<tblToken> tblToken { get; set; }
        public DbSet<tblResponse> tblResponse { get; set; }
        public DbSet<catSexo> catSexo { get; set; }
        public DbSet<catDomicilioCenso> catDomicilioCenso { get; set; }
        public DbSet<catPersonaCenso> catPersonaCenso { get; set; }
        public DbSet<relCensoDomicilio> relCensoDomicilio { get; set; }
        public DbSet<relDomicilioPersonaCenso> relDomicilioPersonaCenso { get; set; }
        public DbSet<Sistema> catSistema { get; set; }
        public DbSet<Criadero> catCriadero { get; set; }
    }
}
