using CALTARIX;
using CALTARIX.Bancario;
using CALTARIX.Bancario.CNAB;
using CALTARIX.Bancario.Retornos;
using CALTARIX.DAL;
using CALTARIX.Dominio;
using CALTARIX.DWS;
using CALTARIX.ErrosPersonalizados;
using CALTARIX.Exceptions;
using CALTARIX.FCI;
using CALTARIX.NFe;
using CALTARIX.NFe.Schemas;
using CALTARIX.NFS;
using CALTARIX.NFSe;
using CALTARIX.NFSe.Schemas;
using CALTARIX.SAT;
using CALTARIX.SPED;
using BriveVan.Objetos.Fiscal;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static CALTARIX.ConexaoSqlClient;

namespace BriveVan.Objetos.Complexos
{
    /// <summary>
    /// Objeto que contira o Guid de controle, para que na geração do retorno consiga retornar no XML a chave do objeto Destino em todas as suas movimentações
    /// </summary>
    public class clsKardex_Chave_Transferencia
    {
        public Guid Chave_Transferencia { get; set; } = Guid.Empty;
        public clsKardex Kardex_Origem { get; set; } = null;
        public clsKardex Kardex_Destino { get; set; } = null;
    }

}
