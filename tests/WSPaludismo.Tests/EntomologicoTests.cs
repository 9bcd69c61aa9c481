/*
 * Checks the sistema and criadero endpoints against seeded data. A user's jurisdiction selects its
 * sistemas, and those sistemas select the criaderos. It also checks an upload that renames one
 * criadero and adds another.
 */
using System.Linq;
using Xunit;

namespace WSPaludismo.Tests
{
    public class EntomologicoTests : PruebaApi
    {
        public EntomologicoTests()
        {
            SembrarUbicaciones();
            // Sistemas 1 and 2 belong to jurisdiction 1 and sistema 3 to jurisdiction 2. Criadero
            // 1 hangs off sistema 1 and criadero 2 off sistema 3. User 3 sits in jurisdiction 3,
            // which has no sistemas.
            Sql("INSERT INTO catJurisdiccion VALUES (3, '03', '07-03', 'Palenque');" +
                "INSERT INTO catUsuario VALUES (3, 'sinsistemas', 'x', NULL, 1, NULL, 3, 7, NULL);" +
                "INSERT INTO catSistema VALUES (1, 'Rio Coatan', 1), (2, 'Rio Suchiate', 1), (3, 'Laguna', 2);" +
                "INSERT INTO catCriadero VALUES (1, 1, 'Charco', '14.9', '-92.2'), (2, 3, 'Pozo', '16.2', '-92.1');");
        }

        [Fact]
        public void SistemasSonLosDeLaJurisdiccionDelUsuario()
        {
            var r = Post("api/v1/sistemas", "{\"id\":\"1\"}");

            Assert.Equal("Lista de sistemas", (string)r["GenericResponse"]["message"]);
            Assert.Equal(new[] { 1, 2 }, r["Response"].Select(s => (int)s["catSistemaId"]));
        }

        [Fact]
        public void UsuarioSinSistemasDa500()
        {
            // User 3's jurisdiction 3 has no sistemas, so the answer is 500, naming the requested
            // id.
            var r = Post("api/v1/sistemas", "{\"id\":\"3\"}");

            Assert.Equal(500, (int)r["GenericResponse"]["code"]);
            Assert.Equal("No se encontraron sistemas para el usuario: 3", (string)r["GenericResponse"]["message"]);
        }

        [Fact]
        public void CriaderosSonLosDeLosSistemasDelUsuario()
        {
            var r = Post("api/v1/criaderos", "{\"id\":\"1\"}");

            Assert.Equal("Lista de criaderos", (string)r["GenericResponse"]["message"]);
            // Criadero 2 is left out because its sistema 3 lies in jurisdiction 2.
            Assert.Equal(new[] { 1 }, r["Response"].Select(c => (int)c["catCriaderoId"]));
        }

        [Fact]
        public void CriaderosSubidosSeInsertanOActualizan()
        {
            string token = (string)Post("api/v1/generico/token", "{}")["Response"];
            // Id 1 updates the existing criadero's name, while id 0 adds a new criadero under
            // sistema 2.
            var r = Post("api/v1/setCriaderos", "{\"criaderos\":[" +
                "{\"catCriaderoId\":1,\"catSistemaId\":1,\"catCriaderoNombre\":\"Charco grande\",\"catCriaderoLatitud\":\"14.9\",\"catCriaderoLongitud\":\"-92.2\"}," +
                "{\"catCriaderoId\":0,\"catSistemaId\":2,\"catCriaderoNombre\":\"Arroyo\",\"catCriaderoLatitud\":\"14.8\",\"catCriaderoLongitud\":\"-92.3\"}]," +
                "\"token\":\"" + token + "\"}");

            Assert.Equal(200, (int)r["GenericResponse"]["code"]);
            Assert.True((bool)r["ResponseBack"]);
            // The untouched criadero 2 stays between the renamed one and the new one.
            Assert.Equal("Charco grande|Pozo|Arroyo", Sql("SELECT group_concat(catCriaderoNombre, '|') FROM catCriadero"));
            // The single token created here ends up marked as used.
            Assert.Equal("1", Sql("SELECT tblTokenUsado FROM tblToken"));
        }
    }
}
