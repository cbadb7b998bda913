/*
 * Wraps one budget participant for a grid, exposing its fields as GridCol_* properties plus three
 * display texts for professional code, professional name and payment condition name.
 * Carregar(DataRow) builds the participant from a query row, while
 * Carregar(clsOrcamento_Participante) wraps an existing object and blanks the display texts.
 * Unlike the item wrapper, it keeps no snapshot.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    public class Orcamento_Participante : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Instância do participante
        /// </summary>
        public clsOrcamento_Participante Item
        {
            get { return myParticipante; }
            private set
            {
                myParticipante = value;
                NotifyPropertyChanged();
            }
        }

        #region GridCol_*
        /// <summary>
        /// The grid key is the participant's ID, filled from seba_pkey when loaded from a row.
        /// </summary>
        public String GridCol_Pkey => myParticipante.ID;
        public String GridCol_Profissional_ID => myParticipante.Profissional_ID;
        public String GridCol_Condicao_Pagamento_ID => myParticipante.Condicao_Pagamento_ID;
        public Decimal GridCol_Comissao_Percentual => myParticipante.Comissao_Percentual;
        public Decimal GridCol_Valor => myParticipante.Valor;
        #endregion

        /// <summary>
        /// These texts come only from joined columns of the loading query; they are not derived
        /// from the wrapped object.
        /// </summary>
        public String GridCol_Profissional_Codigo { get; private set; } = String.Empty;
        public String GridCol_Profissional_Nome { get; private set; } = String.Empty;
        public String GridCol_Condicao_Pagamento_Nome { get; private set; } = String.Empty;


        private clsOrcamento_Participante myParticipante;

        public Orcamento_Participante(clsSessao objSessao) : base(objSessao) { }
        public Orcamento_Participante(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Orcamento_Participante(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Carregar(System.Data.DataRow dr)
        {
            myParticipante = new clsOrcamento_Participante(GlobalUtil.Sessao.Sessao_Atual);
            myParticipante.ID = dr["seba_pkey"].ToString();
            myParticipante.Comissao_Percentual = Convert.ToDecimal(dr["seba_comissao"]);
            // A NULL seba_valor becomes zero.
            myParticipante.Valor = !dr["seba_valor"].Equals(DBNull.Value) ? Convert.ToDecimal(dr["seba_valor"]) : Decimal.Zero;
            // Professional and payment condition are created as bare objects carrying only their
            // trimmed IDs, not loaded records.
            myParticipante.Profissional = new clsFornecedor(null) { ID = dr["seba_dist_fkey"].ToString().Trim() };
            String sCondPagId = dr["seba_tall_fkey"].ToString().Trim();
            // A blank payment condition ID leaves Condicao_Pagamento null rather than an object
            // with an empty ID.
            myParticipante.Condicao_Pagamento = !sCondPagId.IsNullOrWhiteSpace() ? new clsCondicao_Pagamento(null) { ID = sCondPagId } : null;

            GridCol_Profissional_Codigo = dr["dist_code"].ToString().Trim();
            GridCol_Profissional_Nome = dr["dist_alia"].ToString().Trim();
            GridCol_Condicao_Pagamento_Nome = dr["tall_desc"].ToString().Trim();
        }

        public void Carregar(clsOrcamento_Participante objParticipante)
        {
            // A participant added in memory has no joined row, so its display texts stay empty
            // until the list is reloaded.
            myParticipante = objParticipante;
            GridCol_Profissional_Codigo = String.Empty;
            GridCol_Profissional_Nome = String.Empty;
            GridCol_Condicao_Pagamento_Nome = String.Empty;
        }
    }
}
