/*
 * Presents one loaded effective-billing duplicate as an editable grid row, with its due date,
 * value and payment type read and written straight through to the loaded record. Carregar must run
 * first: it keeps the invoice issue date and creates and loads the record, and until then every
 * GridCol_ property reaches a null record. The kept issue date is used only by the day count.
 */
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;
using System;

namespace BriveVan.Negocios.DFe.Pre_DFe
{
    public class Pre_DFe_NFe_Validador_Cobranca_Efetiva : ClasseBaseConexao
    {
        public clsPre_DFe_NFe_Cobr_Dup_Efetivo Pre_DFe_NFe_Cobr_Dup_Efetivo { get; private set; }

        public DateTime GridCol_Vencimento
        {
            get
            {
                return Pre_DFe_NFe_Cobr_Dup_Efetivo.Vencimento;
            }
            set
            {
                Pre_DFe_NFe_Cobr_Dup_Efetivo.Vencimento = value;
            }
        }

        public Int32 GridCol_Dias
        {
            get
            {
                // Days from issue date to due date, negative when due earlier; Convert.ToInt16
                // rounds halves to even, so 30.5 days gives 30 and 31.5 gives 32, and counts
                // outside the Int16 range throw OverflowException.
                return Convert.ToInt16((Pre_DFe_NFe_Cobr_Dup_Efetivo.Vencimento - myEmissao_NFe).TotalDays);
            }
        }

        public Double GridCol_Valor
        {
            get
            {
                return Pre_DFe_NFe_Cobr_Dup_Efetivo.Valor;
            }
            set
            {
                Pre_DFe_NFe_Cobr_Dup_Efetivo.Valor = value;
            }
        }

        public string GridCol_Tipo_Pagamento
        {
            get
            {
                if (Pre_DFe_NFe_Cobr_Dup_Efetivo.Tipo_Pagamento != null)
                {
                    // Shown as "ID - Nome", the same text the setter below parses.
                    return Pre_DFe_NFe_Cobr_Dup_Efetivo.Tipo_Pagamento.ID + " - " + Pre_DFe_NFe_Cobr_Dup_Efetivo.Tipo_Pagamento.Nome;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                // Text the extension treats as null or whitespace removes the payment type.
                if (value.IsNullOrWhiteSpace())
                    Pre_DFe_NFe_Cobr_Dup_Efetivo.Tipo_Pagamento = null;
                else
                {
                    // Only text before the first space becomes the ID, so "12 - Nome" stores ID
                    // "12"; the name is not set here.
                    Pre_DFe_NFe_Cobr_Dup_Efetivo.Tipo_Pagamento = new clsTipo_Pagamento(mySessao) { ID = value.Split(' ')[0] };
                }
            }
        }

        public string GridCol_ID
        {
            get
            {
                return Pre_DFe_NFe_Cobr_Dup_Efetivo.ID;
            }
        }

        #region Construtores
        /// <summary>
        /// Stays MinValue until Carregar stores the issue date.
        /// </summary>
        private DateTime myEmissao_NFe = DateTime.MinValue;

        public Pre_DFe_NFe_Validador_Cobranca_Efetiva(clsSessao objSessao) : base(objSessao) { }
        public Pre_DFe_NFe_Validador_Cobranca_Efetiva(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Pre_DFe_NFe_Validador_Cobranca_Efetiva(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        public void Carregar(string sID, DateTime Emissao_NFe)
        {
            myEmissao_NFe = Emissao_NFe;
            // Each call replaces the previous record; it is built with the global current session,
            // while the payment type setter uses this instance's session.
            Pre_DFe_NFe_Cobr_Dup_Efetivo = new clsPre_DFe_NFe_Cobr_Dup_Efetivo(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            Pre_DFe_NFe_Cobr_Dup_Efetivo.ID = sID;
            Pre_DFe_NFe_Cobr_Dup_Efetivo.Carregar();
        }
    }
}
