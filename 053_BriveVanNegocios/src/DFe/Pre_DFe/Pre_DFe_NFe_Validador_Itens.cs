/*
 * Presents one item of a pre-DF-e NF-e as a grid row and writes two product fields back from that
 * grid. Carregar must run first: it loads the item and its ICMS, IPI, PIS, COFINS, product and
 * SPED parts on the inherited connection. The computed GridCol getters read those parts without
 * null checks. The editable NCM and net-weight columns save through Atualizar_NCM or
 * Atualizar_Peso_Liquido, each in its own transaction with a logged event. Conferir keeps the
 * checked state and refuses it for items with no linked product.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using BriveVan.Objetos;
using EVRANO;
using BriveVan.Global;
using CALTARIX.Std.Extensions;
using BriveVan.Objetos.Pre_DFe.NFe;

namespace BriveVan.Negocios.DFe.Pre_DFe
{
    public class Pre_DFe_NFe_Validador_Itens : ClasseBaseConexao
    {
        #region Definições

        /// <summary>
        /// Values stored in GridCol_Conferido as plain ints.
        /// </summary>
        public enum eConferido
        {
            Pendente = 0,
            Conferido = 1
        }

        #endregion

        #region Constantes

        /// <summary>
        /// Returned, not thrown, by both Atualizar methods when the item has no linked product.
        /// </summary>
        private const string cntMsgNoProd = "Não há produto vinculado para receber a atualização de valor";
        /// <summary>
        /// Log texts for grid edits: {0} receives the value before the change and {1} the new one.
        /// </summary>
        private const string cntLogMemo_NCM = "Edição no Grid: NCM (Tela de Pré DF-e NF-e). De: {0} | Para: {1}";
        private const string cntLogMemo_Peso = "Edição no Grid: Peso Líquido (Tela de Pré DF-e NF-e). De: {0} | Para: {1}";

        #endregion

        #region Declaração das propriedades do objeto
        
        /// <summary>
        /// Each part is null until Carregar assigns it, and the private setters mean only this
        /// class replaces them.
        /// </summary>
        public clsPre_DFe_NFe_Det Pre_DFe_NFe_Det { get; private set; }
        public clsPre_DFe_NFe_Det_ICMS Pre_DFe_NFe_Det_ICMS { get; private set; }
        public clsPre_DFe_NFe_Det_IPI Pre_DFe_NFe_Det_IPI { get; private set; }
        public clsPre_DFe_NFe_Det_PIS Pre_DFe_NFe_Det_PIS { get; private set; }
        public clsPre_DFe_NFe_Det_COFINS Pre_DFe_NFe_Det_COFINS { get; private set; }
        public clsPre_DFe_NFe_Det_Prod Pre_DFe_NFe_Det_Prod { get; private set; }
        public clsPre_DFe_NFe_Det_SPED Pre_DFe_NFe_Det_SPED { get; private set; }
        
        #endregion

        #region Declaração das propriedades das colunas do Grid
        
        public string GridCol_Det_ID { get { return Pre_DFe_NFe_Det.ID; } }
        /// <summary>
        /// N0 follows the current culture: item 1234 shows as 1.234 under pt-BR and as 1,234 under
        /// en-US.
        /// </summary>
        public string GridCol_nItem { get { return Pre_DFe_NFe_Det.nItem.ToString("N0"); } }

        public string GridCol_cProd { get { return Pre_DFe_NFe_Det_Prod.cProd; } }
        public string GridCol_xProd { get { return Pre_DFe_NFe_Det_Prod.xProd; } }

        /// <summary>
        /// Columns about the linked product fall back to an empty string while the item has no
        /// product.
        /// </summary>
        public string GridCol_Nosso_Codigo { get { if (Pre_DFe_NFe_Det.Produto != null) return Pre_DFe_NFe_Det.Produto.Codigo; else return string.Empty; } }
        public string GridCol_Nossa_Descricao { get { if (Pre_DFe_NFe_Det.Produto != null) return Pre_DFe_NFe_Det.Produto.Descricao; else return string.Empty; } }
        public string GridCol_uCom { get { return Pre_DFe_NFe_Det_Prod.uCom; } }
        public double GridCol_qCom
        {
            get
            {
                // Quantity in the converted unit, rounded to three decimals with midpoints away
                // from zero. Example: qCom 3 with Fator_Conversao 0.3333 gives 0.9999, which is
                // shown as 1.
                return Math.Round(Pre_DFe_NFe_Det_Prod.qCom * Pre_DFe_NFe_Det_Prod.Fator_Conversao, 3, MidpointRounding.AwayFromZero);
            }
        }

        public double GridCol_vUnCom
        {
            get
            {
                // With no conversion, the note's unit price is kept. Otherwise the item total is
                // spread over the converted, rounded quantity: 10 boxes at 60 with factor 12 gives
                // 600 / 120 = 5. A converted quantity of 0 makes this double division return
                // Infinity or NaN instead of throwing.
                if (Pre_DFe_NFe_Det_Prod.Fator_Conversao == 1)
                {
                    return Pre_DFe_NFe_Det_Prod.vUnCom;
                }
                else
                {
                    return GridCol_Total_Item / GridCol_qCom;
                }
            }
        }

        /// <summary>
        /// Starts as Pendente for each new row. The setter is public, so the grid can change the
        /// value without the product check that Conferir applies.
        /// </summary>
        public int GridCol_Conferido { get; set; } = (int)eConferido.Pendente;
        public double GridCol_Fator { get { return Pre_DFe_NFe_Det_Prod.Fator_Conversao; } }

        /// <summary>
        /// Uses the note's own quantity and unit price, so the total does not change with
        /// Fator_Conversao and is not rounded.
        /// </summary>
        public double GridCol_Total_Item { get { return Pre_DFe_NFe_Det_Prod.qCom * Pre_DFe_NFe_Det_Prod.vUnCom; } }

        public string GridCol_xPed { get { return Pre_DFe_NFe_Det_Prod.xPed; } }
        public string GridCol_nItemPed { get { return Pre_DFe_NFe_Det_Prod.nItemPed; } }

        public string GridCol_Nosso_Pedido
        {
            get
            {
                // A directly linked order item takes precedence and shows as Numero | Ordem, for
                // example 1020 | 3. Otherwise every associated order is appended: two orders give
                // [2]: (1020 | 3) (1021 | 1) once the final Trim drops the trailing space. Only
                // the list form trims Numero.
                if (Pre_DFe_NFe_Det.Pedido_Compra_Item != null)
                {
                    string sRetorno = string.Format("{0} | {1}", Pre_DFe_NFe_Det.Pedido_Compra_Item.Pedido_Compra.Numero, Pre_DFe_NFe_Det.Pedido_Compra_Item.Ordem);
                    return sRetorno;
                }
                else if (Pre_DFe_NFe_Det.Pre_DFe_NFe_Det_Pedidos.Count > 0)
                {
                    String sRetorno = string.Empty;
                    sRetorno = string.Format("[{0}]: ", Pre_DFe_NFe_Det.Pre_DFe_NFe_Det_Pedidos.Count);
                    foreach (clsPre_DFe_NFe_Det_Pedido objPedido in Pre_DFe_NFe_Det.Pre_DFe_NFe_Det_Pedidos)
                    {
                        sRetorno = string.Format("{0}({1} | {2}) ", sRetorno, objPedido.Pedido_Compra_Item.Pedido_Compra.Numero.Trim(), objPedido.Pedido_Compra_Item.Ordem);
                    }
                    return sRetorno.Trim();
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string GridCol_Tipo_Movimento
        {
            get
            {
                if (Pre_DFe_NFe_Det.Tipo_Movimento != null)
                {
                    string sRetorno = Pre_DFe_NFe_Det.Tipo_Movimento.Codigo + " - " + Pre_DFe_NFe_Det.Tipo_Movimento.Nome;
                    return sRetorno;
                }
                else
                    return string.Empty;
            }
        }
        /// <summary>
        /// orig comes from the note's ICMS data, while GridCol_Origem comes from the linked
        /// product's CST_Origem.
        /// </summary>
        public string GridCol_orig { get { return Pre_DFe_NFe_Det_ICMS.orig; } }

        public string GridCol_Origem { get { if (Pre_DFe_NFe_Det.Produto != null && Pre_DFe_NFe_Det.Produto.CST_Origem != null) return Pre_DFe_NFe_Det.Produto.CST_Origem.ID; else return string.Empty; } }

        public string GridCol_UN { get { if (Pre_DFe_NFe_Det.Produto != null && Pre_DFe_NFe_Det.Produto.Unidade_Medida != null) return Pre_DFe_NFe_Det.Produto.Unidade_Medida.ID; else return string.Empty; } }
        public string GridCol_CFOP { get { return Pre_DFe_NFe_Det_Prod.CFOP; } }
        public string GridCol_CFOP_Local { get
            {
                if (Pre_DFe_NFe_Det.Tipo_Movimento != null)
                {
                    // The first digit of the note's CFOP picks which CFOP of the movement type is
                    // shown, reduced to its digits. 5 or 1 selects CFOP_Interno, 6 or 2 selects
                    // CFOP_Interestadual, 7 or 3 selects CFOP_Operacao_Exterior, and any other
                    // digit gives an empty string. Example: 6102 selects CFOP_Interestadual. The
                    // note's CFOP must have at least one character, or Substring throws.
                    if (Pre_DFe_NFe_Det_Prod.CFOP.Substring(0, 1) == "5" || Pre_DFe_NFe_Det_Prod.CFOP.Substring(0, 1) == "1")
                        return Pre_DFe_NFe_Det.Tipo_Movimento.CFOP_Interno.CALTARIX_Pegar_Numeros();
                    else if (Pre_DFe_NFe_Det_Prod.CFOP.Substring(0, 1) == "6" || Pre_DFe_NFe_Det_Prod.CFOP.Substring(0, 1) == "2")
                        return Pre_DFe_NFe_Det.Tipo_Movimento.CFOP_Interestadual.CALTARIX_Pegar_Numeros();
                    else if (Pre_DFe_NFe_Det_Prod.CFOP.Substring(0, 1) == "7" || Pre_DFe_NFe_Det_Prod.CFOP.Substring(0, 1) == "3")
                        return Pre_DFe_NFe_Det.Tipo_Movimento.CFOP_Operacao_Exterior.CALTARIX_Pegar_Numeros();
                    else
                        return string.Empty;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string GridCol_NCM { get { return Pre_DFe_NFe_Det_Prod.NCM; } }
        public string GridCol_NCM_Local
        {
            // Digits of the product's NCM, or an empty string when the item has no product.
            get { if (Pre_DFe_NFe_Det.Produto != null) { if (Pre_DFe_NFe_Det.Produto != null) return Pre_DFe_NFe_Det.Produto.NCM.CALTARIX_Pegar_Numeros(); else return string.Empty; } else { return string.Empty; } }
            // A grid edit is saved at once through Atualizar_NCM. Failures go to
            // GlobalUtil.Erros.Processar_Erro instead of being thrown, and an edit on an item
            // without a product is ignored.
            set { if (Pre_DFe_NFe_Det.Produto != null) { Exception objEx = Atualizar_NCM(value); if (objEx != null) GlobalUtil.Erros.Processar_Erro(objEx); } }
        }

        public double GridCol_Peso_Liquido_Local
        {
            get { if (Pre_DFe_NFe_Det.Produto != null) return Pre_DFe_NFe_Det.Produto.Peso_Liquido; else return 0; }
            // Works like the NCM column: the new weight is saved immediately, errors go to
            // Processar_Erro, and edits are ignored when there is no product.
            set { if (Pre_DFe_NFe_Det.Produto != null) { Exception objEx = Atualizar_Peso_Liquido(value); if (objEx != null) GlobalUtil.Erros.Processar_Erro(objEx); } }
        }

        public string GridCol_infAdProd { get { return Pre_DFe_NFe_Det.infAdProd; } }

        public string GridCol_Prod_Pkey { get { if (Pre_DFe_NFe_Det.Produto != null) return Pre_DFe_NFe_Det.Produto.ID; else return string.Empty; } }
        public string GridCol_CST_ICMS { get { return Pre_DFe_NFe_Det_ICMS.CST; } }

        #endregion

        public Pre_DFe_NFe_Validador_Itens(clsSessao objSessao) : base(objSessao)
        {
        }

        public Pre_DFe_NFe_Validador_Itens(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Pre_DFe_NFe_Validador_Itens(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// The item record is loaded first because each of the six dependent parts receives a
        /// reference to it before its own Carregar. All of them share myConexao, so that connection
        /// must stay usable for the whole sequence. If one load throws, the later properties keep
        /// their earlier values, which are null on a first call.
        /// </summary>
        public void Carregar(string sID)
        {
            Pre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(GlobalUtil.Sessao.Sessao_Atual, myConexao);

            Pre_DFe_NFe_Det.ID = sID;
            Pre_DFe_NFe_Det.Carregar();
            Pre_DFe_NFe_Det_ICMS = new clsPre_DFe_NFe_Det_ICMS(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            Pre_DFe_NFe_Det_ICMS.Pre_DFe_NFe_Det = Pre_DFe_NFe_Det;
            Pre_DFe_NFe_Det_ICMS.Carregar();
            Pre_DFe_NFe_Det_IPI = new clsPre_DFe_NFe_Det_IPI(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            Pre_DFe_NFe_Det_IPI.Pre_DFe_NFe_Det = Pre_DFe_NFe_Det;
            Pre_DFe_NFe_Det_IPI.Carregar();
            Pre_DFe_NFe_Det_PIS = new clsPre_DFe_NFe_Det_PIS(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            Pre_DFe_NFe_Det_PIS.Pre_DFe_NFe_Det = Pre_DFe_NFe_Det;
            Pre_DFe_NFe_Det_PIS.Carregar();
            Pre_DFe_NFe_Det_COFINS = new clsPre_DFe_NFe_Det_COFINS(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            Pre_DFe_NFe_Det_COFINS.Pre_DFe_NFe_Det = Pre_DFe_NFe_Det;
            Pre_DFe_NFe_Det_COFINS.Carregar();
            Pre_DFe_NFe_Det_Prod = new clsPre_DFe_NFe_Det_Prod(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            Pre_DFe_NFe_Det_Prod.Pre_DFe_NFe_Det = Pre_DFe_NFe_Det;
            Pre_DFe_NFe_Det_Prod.Carregar();
            Pre_DFe_NFe_Det_SPED = new clsPre_DFe_NFe_Det_SPED(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            Pre_DFe_NFe_Det_SPED.Pre_DFe_NFe_Det = Pre_DFe_NFe_Det;
            Pre_DFe_NFe_Det_SPED.Carregar();
        }

        /// <summary>
        /// Marking as checked fails when no product is linked: it returns false and resets the
        /// state to Pendente. Unmarking always succeeds.
        /// </summary>
        public bool Conferir(bool bConferido)
        {
            if (bConferido)
            {
                if (Pre_DFe_NFe_Det.Produto == null)
                {
                    this.GridCol_Conferido = (int)eConferido.Pendente;
                    return false;
                }
                else
                {
                    this.GridCol_Conferido = (int)eConferido.Conferido;
                    return true;
                }
            }
            else
            {
                this.GridCol_Conferido = (int)eConferido.Pendente;
                return true;
            }
        }

        public void Aplicar_Mascara_Unidade(double dFator, bool bUsuario_Aplicou_Fator_Conversao)
        {
            this.Pre_DFe_NFe_Det_Prod.Aplicar_Fator_Mascara_Unidade(dFator, bUsuario_Aplicou_Fator_Conversao);
        }

            #region Funções

        /// <summary>
        /// Returns null when the NCM change and its log event are committed together, otherwise the
        /// exception. It uses a new connection rather than myConexao and assigns it to the product,
        /// so the product update and Registrar_Evento run in the same transaction.
        /// </summary>
        public Exception Atualizar_NCM(string sNCM)
        {
            if (Pre_DFe_NFe_Det.Produto == null) return new Exception(cntMsgNoProd);

            ConexaoSqlClient objConexao = null;
            try
            {
                // Conexão
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                Pre_DFe_NFe_Det.Produto.Conexao = objConexao;
                objConexao.Transacao_Begin();

                // Atualizando o registro no Banco de Dados
                string sNCM_Atual = Pre_DFe_NFe_Det.Produto.NCM;
                string sNCM_Novo = sNCM;
                // The old NCM was read before this call, so the log can show both values.
                Pre_DFe_NFe_Det.Produto.Atualizar_NCM(sNCM);

                // Log Data
                clsCALTARIX_Evento_Params_Full objParams = new clsCALTARIX_Evento_Params_Full();
                // Builds the type's full name plus the method name, for example
                // BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador_Itens.Atualizar_NCM().
                objParams.Fonte = this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()";
                objParams.Info_Observacoes = string.Format(cntLogMemo_NCM, sNCM_Atual, sNCM_Novo);
                objParams.Documento = Pre_DFe_NFe_Det.Produto.Codigo;
                objParams.Info_Chave = Pre_DFe_NFe_Det.Produto.ID;

                // Log
                clsCALTARIX_Evento.Registrar_Evento(GlobalUtil.Sessao.Sessao_Atual, objConexao, Eventos.eEventos.Produto_Alterado, objParams);

                // Comita tudo e libera a trava de acesso
                objConexao.Transacao_Commit(false);
                objConexao.Fechar();

                return null;
            }
            catch (Exception objEx)
            {
                // Each cleanup step has its own try, so a null connection (when the constructor
                // threw) or a failed rollback cannot hide the original exception returned below.
                try { objConexao.Transacao_Rollback(); } catch { }
                try { objConexao.Fechar(); } catch { }
                return objEx;
            }
        }

        /// <summary>
        /// Follows the same transaction, logging and cleanup steps as Atualizar_NCM, here for the
        /// product's net weight.
        /// </summary>
        public Exception Atualizar_Peso_Liquido(double dPeso_Liquido)
        {
            if (Pre_DFe_NFe_Det.Produto == null) return new Exception(cntMsgNoProd);

            ConexaoSqlClient objConexao = null;
            try
            {
                // Conexão
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                Pre_DFe_NFe_Det.Produto.Conexao = objConexao;
                objConexao.Transacao_Begin();

                // Atualizando o registro no Banco de Dados
                string sNCM_Atual = Pre_DFe_NFe_Det.Produto.Peso_Liquido.ToString();
                // Both weights are logged through double.ToString(), so the current culture sets
                // the format: 1.5 appears as 1,5 under pt-BR.
                string sNCM_Novo = dPeso_Liquido.ToString();
                Pre_DFe_NFe_Det.Produto.Atualizar_Peso_Liquido(dPeso_Liquido);

                // Log Data
                clsCALTARIX_Evento_Params_Full objParams = new clsCALTARIX_Evento_Params_Full();
                objParams.Fonte = this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()";
                objParams.Info_Observacoes = string.Format(cntLogMemo_Peso, sNCM_Atual, sNCM_Novo);
                objParams.Documento = Pre_DFe_NFe_Det.Produto.Codigo;
                objParams.Info_Chave = Pre_DFe_NFe_Det.Produto.ID;

                // Log
                clsCALTARIX_Evento.Registrar_Evento(GlobalUtil.Sessao.Sessao_Atual, objConexao, Eventos.eEventos.Produto_Alterado, objParams);

                // Comita tudo e libera a trava de acesso
                objConexao.Transacao_Commit(false);
                objConexao.Fechar();

                return null;
            }
            catch (Exception objEx)
            {
                try { objConexao.Transacao_Rollback(); } catch { }
                try { objConexao.Fechar(); } catch { }
                return objEx;
            }
        }
        #endregion

    }
}
