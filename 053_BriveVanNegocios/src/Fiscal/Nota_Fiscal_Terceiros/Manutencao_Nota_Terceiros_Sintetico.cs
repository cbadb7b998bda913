/*
 * Holds the filter and result rows behind the Sintetico grid, on top of the shared connection base
 * class. The three constructors only pass the session and an optional connection string or open
 * connection to the base. Filtros exposes a single filter instance created with the object, so
 * callers change its fields in place. Itens can be replaced only from inside the class.
 */
using EVRANO;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Util;
using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    public class Manutencao_Nota_Terceiros_Sintetico : ClasseBaseConexao
    {
        #region " Propriedades diversas "

        private Nota_Terceiros_Filtro myFiltros = new Nota_Terceiros_Filtro();
        public Nota_Terceiros_Filtro Filtros { get => myFiltros; }
        public List<Manutencao_Nota_Terceiros_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Nota_Terceiros_Sintetico_GridCol>();

        #endregion

        #region " Construtores "

        public Manutencao_Nota_Terceiros_Sintetico(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public Manutencao_Nota_Terceiros_Sintetico(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public Manutencao_Nota_Terceiros_Sintetico(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion

        #region " Métodos "

        public Exception Atualizar_Grid()
        {
            return null;
        }

        #endregion
    }
}
