/*
 * Carries one token string, stored as given by the constructor.
 */
using System;
using System.Web;

namespace WSPaludismo.Models
{
    public class TokenRequest
    {
        public String token { get; set; }

        public TokenRequest(String token) {
            this.token = token;
        }
    }
}
