/*
 * Holds an upload token: its Guid id and whether it has already been used.
 */
using System;

namespace EntidadesPaludismo
{
    public class tblToken
    {
        public Guid tblTokenId { get; set; }
        public bool tblTokenUsado { get; set; }
    }
}
