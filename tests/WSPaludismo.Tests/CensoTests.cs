/*
 * Exercises the census endpoints against a seeded database. It covers finding the census that
 * contains a date, the capture date on offer, the start-up rows and surveys for a user's
 * jurisdiction, and uploading domicile and person rows. The seed has one census open around today
 * and one closed in 2020, with live, deleted and closed-census records. This lets each read be
 * checked to keep only the live records of the open census. Uploads go through Subir, which takes
 * a new token on each call and checks that the token ends up used.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WSPaludismo.Tests
{
    public class CensoTests : PruebaApi
    {
        public CensoTests()
        {
            // Jurisdictions, localities and users 1 and 2 come first, since the reads reach a
            // user's jurisdiction through locality 100.
            SembrarUbicaciones();
            // Censo 1 abierto hoy, censo 2 cerrado. Domicilio 1 (jurisdicción 1, censo 1) con dos personas
            // y una eliminada; domicilio 2 eliminado; domicilio 3 del censo cerrado.
            Sql("INSERT INTO tblCenso VALUES (1, 'C-ACTUAL', date('now', 'localtime', '-10 days') || ' 00:00:00', date('now', 'localtime', '+10 days') || ' 00:00:00', 2026)," +
                " (2, 'C-2020', '2020-01-01 00:00:00', '2020-12-31 00:00:00', 2020);" +
                "INSERT INTO catDomicilioCenso (catDomicilioCensoId, catDomicilioCensoCalle, catLocalidadId, catDomicilioCensoEsEliminado," +
                " catDomicilioCensoEncuestaPabellonesEntregados, catDomicilioCensoEncuestaPabellonesEnUso) VALUES" +
                " (1, 'Calle 1', 100, 0, 3, 2), (2, 'Calle 2', 100, 1, NULL, NULL), (3, 'Calle 3', 100, 0, NULL, NULL);" +
                "INSERT INTO relCensoDomicilio (tblCensoId, catDomicilioCensoId) VALUES (1, 1), (1, 2), (2, 3);" +
                "INSERT INTO catPersonaCenso (catPersonaCensoId, catPersonaCensoNombre, catSexoId, catPersonaCensoEsEliminado) VALUES" +
                " (1, 'Ana', 2, 0), (2, 'Luis', 1, 0), (3, 'Baja', 1, 1), (4, 'Otra', 2, 0), (5, 'Vieja', 2, 0);" +
                "INSERT INTO relDomicilioPersonaCenso (catDomicilioCensoId, catPersonaCensoId, relDomicilioPersonaCensoEsJefe) VALUES" +
                " (1, 1, 1), (1, 2, 0), (1, 3, 0), (2, 4, 1), (3, 5, 1);");
        }

        [Fact]
        public void CensoEsElQueContieneLaFecha()
        {
            // Today lies between the open census's start, ten days back, and its end, ten days
            // ahead, so C-ACTUAL matches; C-2020 covers only 2020.
            var r = Post("api/v1/censo", "{\"fecha\":\"" + DateTime.Today.ToString("yyyy-MM-dd") + "\"}");

            Assert.Equal("censos encontrados", (string)r["GenericResponse"]["message"]);
            Assert.Equal("C-ACTUAL", (string)r["Response"]["tblCensoFolio"]);
        }

        [Fact]
        public void FechaDeCapturaDisponibleEsLaDelCensoAbierto()
        {
            var hoy = DateTime.Today;
            // The date parts are sent as numbers; today falls inside census 1, whose id comes back
            // in CensoDisponible.
            var r = Post("api/v1/generico/fecha", "{\"anio\":" + hoy.Year + ",\"mes\":" + hoy.Month + ",\"dia\":" + hoy.Day + "}");

            Assert.Equal(200, (int)r["GenericResponse"]["code"]);
            Assert.Equal(1, (int)r["CensoDisponible"]["tblCensoId"]);
        }

        [Theory]
        [InlineData("api/v1/censo", "{\"fecha\":\"2019-06-01\"}", "no existen censos")]
        [InlineData("api/v1/censo", "{}", "se necesita la fecha")]
        [InlineData("api/v1/generico/fecha", "{\"anio\":2019,\"mes\":6,\"dia\":1}", "no esta disponible la fecha de captura del censo")]
        public void FechaFueraDeTodoCensoDa500(string ruta, string cuerpo, string mensaje)
        {
            // 2019-06-01 falls in neither seeded census, and an empty body has no date, so each
            // case must answer 500 with its own message.
            var r = Post(ruta, cuerpo);

            Assert.Equal(500, (int)r["GenericResponse"]["code"]);
            Assert.Equal(mensaje, (string)r["GenericResponse"]["message"]);
        }

        [Fact]
        public void DatosDeInicioTienenUnaFilaPorPersonaVigenteDelCensoAbierto()
        {
            var r = Post("api/v1/generico", "{\"idUser\":\"1\"}");

            Assert.Equal("lista de censos realizados", (string)r["GenericResponse"]["message"]);
            // Person 3 is marked deleted, person 4 lives in deleted domicile 2 and person 5 in
            // closed-census domicile 3, which leaves persons 1 and 2.
            Assert.Equal(new[] { 1, 2 }, r["Response"].Select(f => (int)f["PersonaId"]).OrderBy(x => x));
            var ana = r["Response"].First(f => (int)f["PersonaId"] == 1);
            // Sex 2 is expected back as its description, and locality 100 as its name, joined into
            // each row.
            Assert.Equal("Femenino", (string)ana["catSexoDescripcion"]);
            Assert.Equal("Calle 1", (string)ana["catDomicilioCensoCalle"]);
            Assert.Equal("Tapachula centro", (string)ana["catLocalidadNombre"]);
            Assert.True((bool)ana["relDomicilioPersonaCensoEsJefe"]);
        }

        [Fact]
        public void SinDomiciliosSeDevuelveLaFilaDeInicio()
        {
            // User 2's jurisdiction 2 has no domiciles in the open census, so a single row comes
            // back instead of an empty list.
            var r = Post("api/v1/generico", "{\"idUser\":\"2\"}");

            Assert.Equal("no existen censos", (string)r["GenericResponse"]["message"]);
            var fila = r["Response"].Single();
            // That row carries DomicilioId -500 along with the user's jurisdiction and the open
            // census id.
            Assert.Equal(-500, (int)fila["DomicilioId"]);
            Assert.Equal(2, (int)fila["catJurisdiccionId"]);
            Assert.Equal(1, (int)fila["tblCensoId"]);
        }

        [Fact]
        public void SinCensoAbiertoLaFilaDeInicioNoTieneCenso()
        {
            // Moving census 1's end into 2020 leaves no census open today.
            Sql("UPDATE tblCenso SET tblCensoFechaFin = '2020-12-31 00:00:00' WHERE tblCensoId = 1;");

            var r = Post("api/v1/generico", "{\"idUser\":\"1\"}");

            Assert.Equal("no existen censos", (string)r["GenericResponse"]["message"]);
            var fila = r["Response"].Single();
            Assert.Equal(1, (int)fila["catJurisdiccionId"]);
            // With no open census, the row's census id is 0 while the jurisdiction is still filled
            // in.
            Assert.Equal(0, (int)fila["tblCensoId"]);
        }

        [Fact]
        public void EncuestasSonLasDeLosDomiciliosDelCensoAbierto()
        {
            var r = Post("api/v1/generico/encuesta", "{\"idUser\":\"1\"}");

            // Only domicile 1 qualifies, since domicile 2 is deleted and domicile 3 belongs to the
            // closed census; its 3 delivered and 2 in-use values come back.
            var encuesta = r["Response"].Single();
            Assert.Equal(1, (int)encuesta["catDomicilioCensoId"]);
            Assert.Equal(3, (int)encuesta["catDomicilioCensoEncuestaPabellonesEntregados"]);
            Assert.Equal(2, (int)encuesta["catDomicilioCensoEncuestaPabellonesEnUso"]);
        }

        /// <summary>
        /// Builds one upload row that carries a domicile and one person. Id 0 marks a record not
        /// yet saved, and one action value applies to both parts: 1 inserts, 2 updates and 3
        /// deletes, as the test below shows.
        /// </summary>
        private static JObject Fila(int domicilioId, int personaId, int accion, string nombre, string calle)
        {
            return new JObject
            {
                ["tblCensoId"] = 1, ["DomicilioId"] = domicilioId, ["catLocalidadId"] = 100, ["catDomicilioCensoCalle"] = calle,
                ["DomicilioUsuarioRegistro"] = 1, ["DomicilioUsuarioActualizacion"] = 1, ["DomicilioFechaRegistro"] = "2026-12-01T10:00:00",
                ["PersonaId"] = personaId, ["PersonaNombre"] = nombre, ["PersonaPaterno"] = "Lopez", ["catSexoId"] = 1,
                ["accionDomicilio"] = accion, ["accionPersona"] = accion
            };
        }

        private JObject Subir(params JObject[] filas)
        {
            // Each upload takes a new token first, since a used token is refused.
            string token = (string)Post("api/v1/generico/token", "{}")["Response"];
            var paquete = new JObject { ["paqueteDomicilios"] = new JArray(new JObject { ["domicilio"] = new JArray(filas) }), ["token"] = token };
            var r = Post("api/v1/censoDatos", paquete.ToString());
            Assert.Equal("Se guardaron los datos correctamente", (string)r["GenericResponse"]["message"]);
            Assert.True((bool)r["Response"]);
            // No unused token may remain afterwards, so the upload must have marked its token
            // used.
            Assert.Equal("0", Sql("SELECT count(*) FROM tblToken WHERE tblTokenUsado = 0"));
            return r;
        }

        [Fact]
        public void CensoSubidoSeInsertaActualizaYElimina()
        {
            // Both rows carry domicile id 0, yet the street lookup below expects a single domicile
            // row for Calle 9.
            Subir(Fila(0, 0, 1, "Rosa", "Calle 9"), Fila(0, 0, 1, "Pedro", "Calle 9"));
            string domicilio = Sql("SELECT catDomicilioCensoId FROM catDomicilioCenso WHERE catDomicilioCensoCalle = 'Calle 9'");
            // sqlite3 prints one value per line, so splitting on newlines gives one id per linked
            // person.
            string[] personas = Sql("SELECT catPersonaCensoId FROM relDomicilioPersonaCenso WHERE catDomicilioCensoId = " + domicilio + " ORDER BY 1").Split('\n');
            Assert.Equal(2, personas.Length);
            // The new domicile is tied to census 1, the one open today.
            Assert.Equal("1", Sql("SELECT tblCensoId FROM relCensoDomicilio WHERE catDomicilioCensoId = " + domicilio));

            int d = int.Parse(domicilio), p1 = int.Parse(personas[0]), p2 = int.Parse(personas[1]);
            // The update reuses the ids read back, and the street change is sent on both rows.
            Subir(Fila(d, p1, 2, "Rosa Maria", "Calle 10"), Fila(d, p2, 2, "Pedro", "Calle 10"));
            Assert.Equal("Calle 10", Sql("SELECT catDomicilioCensoCalle FROM catDomicilioCenso WHERE catDomicilioCensoId = " + d));
            Assert.Equal("Rosa Maria", Sql("SELECT catPersonaCensoNombre FROM catPersonaCenso WHERE catPersonaCensoId = " + p1));

            // Una persona nueva, que nunca se guardó, en el domicilio que se elimina.
            Subir(Fila(d, p1, 3, "Rosa Maria", "Calle 10"), Fila(d, p2, 3, "Pedro", "Calle 10"), Fila(d, 0, 3, "Nueva", "Calle 10"));
            // Deleting marks the domicile and its two saved persons as eliminated, but removes
            // their relation rows entirely.
            Assert.Equal("1", Sql("SELECT catDomicilioCensoEsEliminado FROM catDomicilioCenso WHERE catDomicilioCensoId = " + d));
            Assert.Equal("2", Sql("SELECT count(*) FROM catPersonaCenso WHERE catPersonaCensoEsEliminado = 1 AND catPersonaCensoId IN (" + p1 + "," + p2 + ")"));
            Assert.Equal("0", Sql("SELECT count(*) FROM relDomicilioPersonaCenso WHERE catDomicilioCensoId = " + d));
            Assert.Equal("0", Sql("SELECT count(*) FROM relCensoDomicilio WHERE catDomicilioCensoId = " + d));
        }
    }
}
