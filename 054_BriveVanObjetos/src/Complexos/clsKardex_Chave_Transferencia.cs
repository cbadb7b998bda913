/*
 * Pairs a transfer key with the origin and destination kardex entries. A new instance holds
 * Guid.Empty and two null references until its properties are set.
 */
using System;
using Microsoft.SqlServer.Server;

namespace BriveVan.Objetos.Complexos
{
    public class clsKardex_Chave_Transferencia
    {
        public Guid Chave_Transferencia { set; get; } = Guid.Empty;
        public clsKardex Kardex_Origem { set; get; } = null;
        public clsKardex Kardex_Destino { set; get; } = null;
        public clsKardex_Chave_Transferencia()
        {
        }




    }
}
