namespace EntidadesPaludismo
{
    /// <summary>
    /// Una fila de los datos de inicio del censo; la aplicación la devuelve como WSPaludismo.Models.Datos.
    /// </summary>
    public class sp_Devuelve_DatosInicio_ByJurisdiccion_Result : WSPaludismo.Models.Datos
    {
    }
}
