/*
 * Represents one installment of a budget's payment schedule as flat GridCol_ values for a grid,
 * filled from a row returned by the installment loading procedure used in Orcamento_Duplicatas.
 */
using System;
using System.ComponentModel;
using System.Data;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    public class Orcamento_Duplicata : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Carregar assigns a new empty instance through this field, so Item raises no change
        /// notification, and none of the row values are copied into it.
        /// </summary>
        private clsOrcamento_Duplicata myDuplicata;

        public clsOrcamento_Duplicata Item
        {
            get { return myDuplicata; }
            private set { myDuplicata = value; this.NotifyPropertyChanged(); }
        }

        public string GridCol_Pkey { get; private set; }
        public int GridCol_Sequencia { get; set; }
        public int GridCol_Dias { get; private set; }
        public DateTime GridCol_Data_Prevista { get; private set; }
        public decimal GridCol_Valor_Previsto { get; private set; }
        public decimal GridCol_Percentual { get; private set; }
        public string GridCol_Acpa_Pkey { get; private set; }
        public string GridCol_Acpa_Nome { get; private set; }
        public string GridCol_Acpa_Tipo_Uso { get; private set; }
        bool myCarregando = false;

        #region ClsBaseConexao

        public Orcamento_Duplicata(clsSessao objSessao) : base(objSessao) { }
        public Orcamento_Duplicata(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Orcamento_Duplicata(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion


        #region Funções

        /// <summary>
        /// Every setb_ number and date column must hold a value Convert can turn into its type,
        /// since a DBNull sequence, day count, percentage, value or date throws; the key and name
        /// columns simply become empty strings.
        /// </summary>
        public void Carregar(System.Data.DataRow dr)
        {
            myCarregando = true;
            myDuplicata = new clsOrcamento_Duplicata(GlobalUtil.Sessao.Sessao_Atual, myConexao);

            GridCol_Pkey = dr["setb_pkey"].ToString();
            GridCol_Sequencia = Convert.ToInt32(dr["setb_sequ"]);
            GridCol_Dias = Convert.ToInt32(dr["setb_days"]);
            GridCol_Percentual = Convert.ToDecimal(dr["setb_perc"]);
            GridCol_Valor_Previsto = Convert.ToDecimal(dr["setb_valu"]);
            GridCol_Data_Prevista = Convert.ToDateTime(dr["setb_date"]);
            // Only the payment type's key is kept, besides its name and usage type;
            // Orcamento_Duplicatas.Salvar rebuilds the payment type from this key alone.
            GridCol_Acpa_Pkey = dr["setb_acpa_fkey"].ToString();
            GridCol_Acpa_Nome = dr["acpa_nome"].ToString();
            GridCol_Acpa_Tipo_Uso = dr["acpa_tipo_uso"].ToString();

            myCarregando = false;
        }

        #endregion

    }
}
