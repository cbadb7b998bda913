/*
 * Wraps one duplicate (installment) record from the billing section of a pre-DFe NF-e and exposes
 * it as grid column values, with writes going straight to the wrapped record. Carregar must run
 * before any GridCol property is read, because it creates and loads the record and stores the NF-e
 * issue date. The day count is taken from that stored date, so it is only meaningful after
 * Carregar.
 */
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;
using System;

namespace BriveVan.Negocios.DFe.Pre_DFe
{
    public class Pre_DFe_NFe_Validador_Cobranca_Efetiva : ClasseBaseConexao
    {
        #region Propriedades

        /// <summary>
        /// Null until Carregar runs; every GridCol member dereferences it.
        /// </summary>
        public clsPre_DFe_NFe_Cobr_Dup_Efetivo Pre_DFe_NFe_Cobr_Dup_Efetivo { get; private set; }

        public DateTime GridCol_Vencimento { get => Pre_DFe_NFe_Cobr_Dup_Efetivo.Vencimento; set => Pre_DFe_NFe_Cobr_Dup_Efetivo.Vencimento = value; }
        /// <summary>
        /// Whole days from the NF-e issue date to the due date; for example, an issue on the 1st
        /// and a due date on the 31st of the same month gives 30. Any fractional part from
        /// time-of-day differences is rounded to the nearest integer by Convert.
        /// </summary>
        public int GridCol_Dias { get { return Convert.ToInt16((Pre_DFe_NFe_Cobr_Dup_Efetivo.Vencimento - myEmissao_NFe).TotalDays); } }
        public decimal GridCol_Valor { get => Pre_DFe_NFe_Cobr_Dup_Efetivo.Valor; set => Pre_DFe_NFe_Cobr_Dup_Efetivo.Valor = value; }
        /// <summary>
        /// Read as "ID - Nome". On write, only the text before the first space is kept as the ID,
        /// so "12 - Nome" stores ID "12"; a blank value clears the payment type.
        /// </summary>
        public string GridCol_Tipo_Pagamento
        {
            get => Pre_DFe_NFe_Cobr_Dup_Efetivo.Tipo_Pagamento != null ? $"{Pre_DFe_NFe_Cobr_Dup_Efetivo.Tipo_Pagamento.ID} - {Pre_DFe_NFe_Cobr_Dup_Efetivo.Tipo_Pagamento.Nome}" : string.Empty;
            set => Pre_DFe_NFe_Cobr_Dup_Efetivo.Tipo_Pagamento = value.IsNullOrWhiteSpace() ? null : new clsTipo_Pagamento(mySessao) { ID = value.Split(' ')[0] };
        }

        public string GridCol_ID => Pre_DFe_NFe_Cobr_Dup_Efetivo.ID;

        #endregion

        /// <summary>
        /// Stays at DateTime.MinValue until Carregar sets it.
        /// </summary>
        private DateTime myEmissao_NFe = DateTime.MinValue;

        #region Construtores

        public Pre_DFe_NFe_Validador_Cobranca_Efetiva(clsSessao objSessao) : base(objSessao) { }
        public Pre_DFe_NFe_Validador_Cobranca_Efetiva(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Pre_DFe_NFe_Validador_Cobranca_Efetiva(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Loads through the instance's own connection but with the global current session, not the
        /// session given to the constructor.
        /// </summary>
        public void Carregar(string sID, DateTime Emissao_NFe)
        {
            myEmissao_NFe = Emissao_NFe;

            Pre_DFe_NFe_Cobr_Dup_Efetivo = new clsPre_DFe_NFe_Cobr_Dup_Efetivo(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            Pre_DFe_NFe_Cobr_Dup_Efetivo.ID = sID;
            Pre_DFe_NFe_Cobr_Dup_Efetivo.Carregar();
        }

        #endregion
    }
}
