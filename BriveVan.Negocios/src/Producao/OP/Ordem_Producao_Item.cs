/*
 * Holds one component line of a production order for display, filled from a data row that already
 * carries product data and stock balances. Carregar copies each column into a read-only GridCol
 * property and creates the line's item object holding only its key.
 */
using CALTARIX;
using BriveVan.Global;
using BriveVan.Negocios.Engenharia;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.ComponentModel;
using System.Data;

namespace BriveVan.Negocios.Producao.OP
{
    public class Ordem_Producao_Item : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public Ordem_Producao_Item(clsSessao objSessao) : base(objSessao)
        {
        }
        public Ordem_Producao_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public Ordem_Producao_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public clsOrdem_Producao_Item Programacao
        {
            get => myItem;
            private set { myItem = value; NotifyPropertyChanged(); }
        }
        /// <summary>
        /// Carregar sets this through the field, so no PropertyChanged fires for it there.
        /// </summary>
        clsOrdem_Producao_Item myItem = null;

        public string GridCol_ID { get; private set; }
        public bool GridCol_Produto_Ativo { get; private set; }
        public string GridCol_Prod_Pkey { get; private set; }
        public string GridCol_Codigo { get; private set; }
        public string GridCol_Descricao { get; private set; }
        public string GridCol_UN { get; private set; }
        public decimal GridCol_Qtde_Unitaria_FT { get; private set; }
        public decimal GridCol_Qtde_Total_Requerida { get; private set; }
        public decimal GridCol_Qtde_Utilizada_OP { get; private set; }
        public decimal GridCol_Saldo_Disponivel { get; private set; }
        public decimal GridCol_Saldo_Empenhado { get; private set; }
        public decimal GridCol_Saldo_Quarentena { get; private set; }
        public decimal GridCol_Saldo_Fisico { get; private set; }

        /// <summary>
        /// Expects every column read below; a missing one makes the DataRow indexer throw an
        /// ArgumentException.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            // Only the key is assigned; the item is not loaded from the database here, and it
            // shares this object's connection.
            myItem = new clsOrdem_Producao_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myItem.ID = dr["poit_pkey"].ToString();

            GridCol_ID = dr["poit_pkey"].ToString();
            // True only when prod_type, after trimming, is exactly "2"; any other value, including
            // an empty one, gives false.
            GridCol_Produto_Ativo = dr["prod_type"].ToString().Trim() == "2";
            GridCol_Prod_Pkey = dr["prod_pkey"].ToString();
            GridCol_Codigo = dr["prod_bar__code"].ToString();
            GridCol_Descricao = dr["prod_desc"].ToString();
            GridCol_UN = dr["prod_unit"].ToString();
            // Each numeric column goes through Convert.ToDecimal, so the row must carry non-null
            // values for all of them; a DBNull throws.
            GridCol_Qtde_Unitaria_FT = Convert.ToDecimal(dr["poit_qty_estrutura"]);
            GridCol_Qtde_Total_Requerida = Convert.ToDecimal(dr["poit_qty_requisitado"]);
            GridCol_Qtde_Utilizada_OP = Convert.ToDecimal(dr["Utilizado"]);
            GridCol_Saldo_Disponivel = Convert.ToDecimal(dr["Saldo_Disponivel"]);
            GridCol_Saldo_Empenhado = Convert.ToDecimal(dr["Saldo_Empenhado"]);
            GridCol_Saldo_Quarentena = Convert.ToDecimal(dr["Saldo_Quarentena"]);
            GridCol_Saldo_Fisico = Convert.ToDecimal(dr["Saldo_Fisico"]);
        }
    }
}
