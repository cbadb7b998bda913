/*
 * Plain data holder pairing a shift key with its start date.
 */
using System;

namespace BriveVan.Objetos.Processamentos
{
    public class clsOEE_Detalhe_Apontamento_Turno
    {
        public string Turno_Pkey { get; set; }
        public DateTime Data_Inicio { get; set; }
    }
}
