using System.Collections.Generic;
using EntidadesPaludismo;

namespace WSPaludismo.Models
{
    /// <summary>
    /// Un domicilio con sus personas y las relaciones domicilio-persona.
    /// </summary>
    public class RegistrosWrapper
    {
        public catDomicilioCenso Domicilio { get; set; }
        public List<catPersonaCenso> ListaPersonas { get; set; }
        public List<relDomicilioPersonaCenso> ListaRelDomicilioPersona { get; set; }
    }
}
