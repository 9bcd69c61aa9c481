/*
 * Bundles a list of Criadero entities with a token string into one request. The constructor stores
 * the same list reference it receives.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace WSPaludismo.Models
{
    public class CriaderoRequest
    {
        public List<EntidadesPaludismo.Modelos.Android.entomologico.Criadero> criaderos { get; set; }
        public String token { get; set; }

        public CriaderoRequest(List<EntidadesPaludismo.Modelos.Android.entomologico.Criadero> criaderos, String token) {
            this.criaderos = criaderos;
            this.token = token;
        }
    }
}
