/*
 * Presents one item (det) of a pre-DFe NF-e as a grid row. It combines the invoice's own item,
 * product and tax values with the linked internal product, purchase order and movement type.
 * Carregar loads the item and its ICMS, IPI, PIS, COFINS, product and SPED records on the
 * instance's connection, and every GridCol member depends on it having run. The NCM and net weight
 * columns are editable: their setters write to the linked product through Atualizar_NCM and
 * Atualizar_Peso_Liquido. Each of those uses its own connection and transaction, logs a
 * product-changed event and reports failures by returning the exception. Conferir keeps a per-row
 * checked flag that can only be set when a product is linked.
 */
using CALTARIX.Comuns.Extensions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;
using CALTARIXLib;
using System;
using System.Linq;
using System.Reflection;

namespace BriveVan.Negocios.DFe.Pre_DFe
{
    public class Pre_DFe_NFe_Validador_Itens : ClasseBaseConexao
    {
        /// <summary>
        /// Returned as an exception by both update methods when the item has no linked product.
        /// </summary>
        private const string cntMsgNoProd = "Não há produto vinculado para receber a atualização de valor";
        /// <summary>
        /// {0} is the value before the edit and {1} the value after, recorded as the event
        /// observation.
        /// </summary>
        private const string cntLogMemo_NCM = "Edição no Grid: NCM (Tela de Pré DF-e NF-e). De: {0} | Para: {1}";
        private const string cntLogMemo_Peso = "Edição no Grid: Peso Líquido (Tela de Pré DF-e NF-e). De: {0} | Para: {1}";

        #region Propriedades

        public clsPre_DFe_NFe_Det Pre_DFe_NFe_Det { get; private set; }
        public clsPre_DFe_NFe_Det_ICMS Pre_DFe_NFe_Det_ICMS { get; private set; }
        public clsPre_DFe_NFe_Det_IPI Pre_DFe_NFe_Det_IPI { get; private set; }
        public clsPre_DFe_NFe_Det_PIS Pre_DFe_NFe_Det_PIS { get; private set; }
        public clsPre_DFe_NFe_Det_COFINS Pre_DFe_NFe_Det_COFINS { get; private set; }
        public clsPre_DFe_NFe_Det_Prod Pre_DFe_NFe_Det_Prod { get; private set; }
        public clsPre_DFe_NFe_Det_SPED Pre_DFe_NFe_Det_SPED { get; private set; }

        public string GridCol_Det_ID => Pre_DFe_NFe_Det.ID;
        /// <summary>
        /// Formatted with "N0" in the current culture, so there are no decimals and thousands are
        /// grouped; 1234 shows as "1,234" under en-US.
        /// </summary>
        public string GridCol_nItem => Pre_DFe_NFe_Det.nItem.ToString("N0");
        public string GridCol_cProd => Pre_DFe_NFe_Det_Prod.cProd;
        public string GridCol_xProd => Pre_DFe_NFe_Det_Prod.xProd;
        public string GridCol_Nosso_Codigo { get { return Pre_DFe_NFe_Det.Produto != null ? Pre_DFe_NFe_Det.Produto.Codigo : string.Empty; } }
        public string GridCol_Nossa_Descricao { get { return Pre_DFe_NFe_Det.Produto != null ? Pre_DFe_NFe_Det.Produto.Descricao : string.Empty; } }
        public string GridCol_uCom => Pre_DFe_NFe_Det_Prod.uCom;
        /// <summary>
        /// Invoice quantity converted by the factor and rounded to 3 decimals away from zero; qCom
        /// 2 with factor 12 gives 24.000, and qCom 1.2345 with factor 1 gives 1.235.
        /// </summary>
        public decimal GridCol_qCom => decimal.Round(Pre_DFe_NFe_Det_Prod.qCom * Pre_DFe_NFe_Det_Prod.Fator_Conversao, 3, MidpointRounding.AwayFromZero);
        /// <summary>
        /// With a factor other than 1, the unit value is rebuilt as total divided by the converted
        /// quantity. For example, qCom 3 at vUnCom 0.01 with factor 12 gives a total of 0.03 and a
        /// quantity of 36, so the unit value is 0.03 / 36, which keeps quantity times unit value
        /// equal to the invoice total.
        /// </summary>
        public decimal GridCol_vUnCom
        {
            get
            {
                if (Pre_DFe_NFe_Det_Prod.Fator_Conversao == 1)
                {
                    return Pre_DFe_NFe_Det_Prod.vUnCom;
                }
                else
                {
                    // Na NF-e, por exemplo, quando é valor unitário de 0,01 fica prejudicado o arredondamento. Em vista disso,
                    // vamos na verdade recriar o valor unitário a partir do Total do item e da quantidade que ajustamos exibindo no banco de dados.
                    return GridCol_Total_Item / GridCol_qCom;
                }
            }
        }
        public decimal GridCol_Fator => Pre_DFe_NFe_Det_Prod.Fator_Conversao;
        /// <summary>
        /// Uses the unconverted invoice quantity and unit value, so the total does not change with
        /// the factor; freight, insurance, discount and other amounts are not included.
        /// </summary>
        public decimal GridCol_Total_Item => Pre_DFe_NFe_Det_Prod.qCom * Pre_DFe_NFe_Det_Prod.vUnCom;
        public string GridCol_xPed => Pre_DFe_NFe_Det_Prod.xPed;
        public string GridCol_nItemPed => Pre_DFe_NFe_Det_Prod.nItemPed;
        /// <summary>
        /// A single linked order item shows as "Numero | Ordem". Otherwise the multiple links are
        /// listed with their count, for example "[2]: (100 | 1) (101 | 2)", and an item with no
        /// links shows empty.
        /// </summary>
        public string GridCol_Nosso_Pedido
        {
            get
            {
                if (Pre_DFe_NFe_Det.Pedido_Compra_Item != null)
                {
                    var sRetorno = string.Format("{0} | {1}", Pre_DFe_NFe_Det.Pedido_Compra_Item.Pedido_Compra.Numero, Pre_DFe_NFe_Det.Pedido_Compra_Item.Ordem);
                    return sRetorno;
                }
                else if (Pre_DFe_NFe_Det.Pre_DFe_NFe_Det_Pedidos.Count > 0)
                {
                    string sRetorno = string.Empty;

                    sRetorno = string.Format("[{0}]: ", Pre_DFe_NFe_Det.Pre_DFe_NFe_Det_Pedidos.Count);

                    // Each entry is appended with a trailing space, which the final Trim removes.
                    foreach (var item in Pre_DFe_NFe_Det.Pre_DFe_NFe_Det_Pedidos)
                    {
                        sRetorno = string.Format("{0}({1} | {2}) ", sRetorno, item.Pedido_Compra_Item.Pedido_Compra.Numero.Trim(), item.Pedido_Compra_Item.Ordem);
                    }

                    return sRetorno.Trim();
                }
                else
                    return string.Empty;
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
        public string GridCol_orig => Pre_DFe_NFe_Det_ICMS.orig;
        /// <summary>
        /// Origin taken from the linked internal product, while GridCol_orig carries the origin
        /// declared in the invoice ICMS.
        /// </summary>
        public string GridCol_Origem
        {
            get
            {
                if (Pre_DFe_NFe_Det.Produto != null && Pre_DFe_NFe_Det.Produto.CST_Origem != null)
                    return Pre_DFe_NFe_Det.Produto.CST_Origem.ID;
                else
                    return string.Empty;
            }
        }
        public string GridCol_UN
        {
            get
            {
                if (Pre_DFe_NFe_Det.Produto != null && Pre_DFe_NFe_Det.Produto.Unidade_Medida != null)
                    return Pre_DFe_NFe_Det.Produto.Unidade_Medida.ID;
                else
                    return string.Empty;
            }
        }
        public string GridCol_CFOP => Pre_DFe_NFe_Det_Prod.CFOP;
        /// <summary>
        /// Picks the movement type's CFOP by the first digit of the invoice CFOP, pairing entry and
        /// exit codes: 1 or 5 gives the internal CFOP, 2 or 6 the interstate one, and 3 or 7 the
        /// foreign one. For example, "6102" selects CFOP_Interestadual; any other first digit, or
        /// no movement type, gives an empty string.
        /// </summary>
        public string GridCol_CFOP_Local
        {
            get
            {
                if (Pre_DFe_NFe_Det.Tipo_Movimento != null)
                {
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
        public string GridCol_NCM => Pre_DFe_NFe_Det_Prod.NCM;
        public string GridCol_NCM_Local
        {
            get
            {
                if (Pre_DFe_NFe_Det.Produto != null)
                {
                    if (Pre_DFe_NFe_Det.Produto != null)
                        return Pre_DFe_NFe_Det.Produto.NCM.CALTARIX_Pegar_Numeros();
                    else
                        return string.Empty;
                }
                else
                {
                    return string.Empty;
                }
            }
            // Edits are ignored when no product is linked. Errors from the update are passed to
            // GlobalUtil.Erros instead of being thrown from the setter.
            set
            {
                if (Pre_DFe_NFe_Det.Produto == null)
                    return;

                var Exception_Erro = Atualizar_NCM(value);
                if (Exception_Erro != null) GlobalUtil.Erros.Processar_Erro(Exception_Erro);
            }
        }
        public decimal GridCol_Peso_Liquido_Local
        {
            get
            {
                if (Pre_DFe_NFe_Det.Produto != null)
                    return Pre_DFe_NFe_Det.Produto.Peso_Liquido;
                else
                    return decimal.Zero;
            }
            // Same behavior as the NCM setter: ignored without a product, and errors are processed
            // rather than thrown.
            set
            {
                if (Pre_DFe_NFe_Det.Produto == null)
                    return;

                var Exception_Erro = Atualizar_Peso_Liquido(value);
                if (Exception_Erro != null) GlobalUtil.Erros.Processar_Erro(Exception_Erro);
            }
        }
        public string GridCol_infAdProd => Pre_DFe_NFe_Det.infAdProd;
        public string GridCol_Prod_Pkey { get { return Pre_DFe_NFe_Det.Produto != null ? Pre_DFe_NFe_Det.Produto.Pkey : string.Empty; } }
        public string GridCol_CST_ICMS => Pre_DFe_NFe_Det_ICMS.CST;
        public decimal GridCol_vFrete => Pre_DFe_NFe_Det_Prod.vFrete;
        public decimal GridCol_vSeg => Pre_DFe_NFe_Det_Prod.vSeg;
        public decimal GridCol_vDesc => Pre_DFe_NFe_Det_Prod.vDesc;
        public decimal GridCol_vOutro => Pre_DFe_NFe_Det_Prod.vOutro;
        /// <summary>
        /// Starts as Pendente (0) and is stored as int; Conferir changes it.
        /// </summary>
        public int GridCol_Conferido { get; set; } = (int)eConferido.Pendente;

        public enum eConferido
        {
            Pendente = 0
            , Conferido
        }
        #endregion

        #region Construtores

        public Pre_DFe_NFe_Validador_Itens(clsSessao objSessao) : base(objSessao) { }
        public Pre_DFe_NFe_Validador_Itens(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Pre_DFe_NFe_Validador_Itens(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Must run before any property is read. The item is loaded first because each tax and
        /// product record below is given it before its own Carregar, all on the instance's
        /// connection.
        /// </summary>
        public void Carregar(string sID)
        {
            // Lendo os itens
            Pre_DFe_NFe_Det = new clsPre_DFe_NFe_Det(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            Pre_DFe_NFe_Det.ID = sID;
            Pre_DFe_NFe_Det.Carregar();
            // Exige as leituras para instanciar em memória
            var PedidoItem = Pre_DFe_NFe_Det.Pedido_Compra_Item;
            var Pedido = Pre_DFe_NFe_Det?.Pedido_Compra_Item?.Pedido_Compra;
            var Almox = Pre_DFe_NFe_Det?.Pedido_Compra_Item?.Pedido_Compra?.Almoxarifado;
            var Fornec = Pre_DFe_NFe_Det?.Pedido_Compra_Item?.Pedido_Compra?.Fornecedor;
            var TipoMov = Pre_DFe_NFe_Det?.Tipo_Movimento;
            var Prod = Pre_DFe_NFe_Det?.Produto;
            var ProdUn = Pre_DFe_NFe_Det?.Produto?.Unidade_Medida;
            var ProdOrigem = Pre_DFe_NFe_Det?.Produto?.CST_Origem;
            var ProdICMS = Pre_DFe_NFe_Det?.Produto?.CST_ICMS;
            var ProdIPI = Pre_DFe_NFe_Det?.Produto?.CST_IPI;
            var ProdPIS = Pre_DFe_NFe_Det?.Produto?.CST_PIS;
            var ProdCOFINS = Pre_DFe_NFe_Det?.Produto?.CST_COFINS;


            // Lendo os ICMS
            Pre_DFe_NFe_Det_ICMS = new clsPre_DFe_NFe_Det_ICMS(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            Pre_DFe_NFe_Det_ICMS.Pre_DFe_NFe_Det = Pre_DFe_NFe_Det;
            Pre_DFe_NFe_Det_ICMS.Carregar();
            // Lendo os IPIs
            Pre_DFe_NFe_Det_IPI = new clsPre_DFe_NFe_Det_IPI(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            Pre_DFe_NFe_Det_IPI.Pre_DFe_NFe_Det = Pre_DFe_NFe_Det;
            Pre_DFe_NFe_Det_IPI.Carregar();
            // Lendo os PISs
            Pre_DFe_NFe_Det_PIS = new clsPre_DFe_NFe_Det_PIS(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            Pre_DFe_NFe_Det_PIS.Pre_DFe_NFe_Det = Pre_DFe_NFe_Det;
            Pre_DFe_NFe_Det_PIS.Carregar();
            // Lendo os COFINSs
            Pre_DFe_NFe_Det_COFINS = new clsPre_DFe_NFe_Det_COFINS(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            Pre_DFe_NFe_Det_COFINS.Pre_DFe_NFe_Det = Pre_DFe_NFe_Det;
            Pre_DFe_NFe_Det_COFINS.Carregar();
            // Lendo o Produto Stamp
            Pre_DFe_NFe_Det_Prod = new clsPre_DFe_NFe_Det_Prod(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            Pre_DFe_NFe_Det_Prod.Pre_DFe_NFe_Det = Pre_DFe_NFe_Det;
            Pre_DFe_NFe_Det_Prod.Carregar();
            // Lendo os SPED
            Pre_DFe_NFe_Det_SPED = new clsPre_DFe_NFe_Det_SPED(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            Pre_DFe_NFe_Det_SPED.Pre_DFe_NFe_Det = Pre_DFe_NFe_Det;
            Pre_DFe_NFe_Det_SPED.Carregar();
        }

        /// <summary>
        /// Returns false only when asked to mark a row as checked while no product is linked; the
        /// row then stays Pendente. Unchecking always succeeds.
        /// </summary>
        public bool Conferir(bool bConferido)
        {
            if (bConferido)
            {
                if (Pre_DFe_NFe_Det.Produto == null)
                {
                    GridCol_Conferido = (int)eConferido.Pendente;

                    return false;
                }
                else
                {
                    GridCol_Conferido = (int)eConferido.Conferido;

                    return true;
                }
            }
            else
            {
                GridCol_Conferido = (int)eConferido.Pendente;

                return true;
            }
        }

        /// <summary>
        /// Delegates the factor change to the invoice product record, which then decides how the
        /// factor is applied.
        /// </summary>
        public void Aplicar_Mascara_Unidade(decimal dFator, bool bUsuario_Aplicou_Fator_Conversao)
        {
            // Como o método é externo, a conexão pode estar diferente
            Pre_DFe_NFe_Det_Prod.Conexao = this.Conexao;
            Pre_DFe_NFe_Det_Prod.Aplicar_Fator_Mascara_Unidade(dFator, bUsuario_Aplicou_Fator_Conversao);
        }

        /// <summary>
        /// Returns null on success or the exception on failure, and never throws. It opens a new
        /// connection from the logon connection string, separate from the one used by Carregar, and
        /// assigns it to the product. It then updates the NCM and registers a product-changed event
        /// inside one transaction before committing and closing.
        /// </summary>
        public Exception Atualizar_NCM(string sNCM)
        {
            if (Pre_DFe_NFe_Det.Produto == null)
                return new Exception(cntMsgNoProd);

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                Pre_DFe_NFe_Det.Produto.Conexao = objConexao;
                objConexao.Transacao_Begin();

                // The old value is captured before the update so the event text can show both the
                // previous and the new NCM.
                var sOld = Pre_DFe_NFe_Det.Produto.NCM;
                var sNew = sNCM;

                Pre_DFe_NFe_Det.Produto.Atualizar_NCM(sNCM);

                var parameters = new clsCALTARIX_Evento_Params_Full();
                // Source text such as
                // "BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador_Itens.Atualizar_NCM()".
                parameters.Fonte = $"{GetType().FullName}.{MethodInfo.GetCurrentMethod().Name}()";
                parameters.Info_Observacoes = string.Format(cntLogMemo_NCM, sOld, sNew);
                parameters.Documento = Pre_DFe_NFe_Det.Produto.Codigo;
                parameters.Info_Chave = Pre_DFe_NFe_Det.Produto.Pkey;

                // The event is written on the same connection inside the open transaction, before
                // the commit.
                clsCALTARIX_Evento.Registrar_Evento(GlobalUtil.Sessao.Sessao_Atual, objConexao, Eventos.eEventos.Produto_Alterado, parameters);
                objConexao.Transacao_Commit(false);
                objConexao.Fechar();

                return null;
            }
            catch (Exception Exc)
            {
                // Each cleanup step has its own try so that a failure there, including objConexao
                // still being null when the constructor threw, does not replace the exception
                // returned to the caller.
                try { objConexao.Transacao_Rollback(); } catch { }
                try { objConexao.Fechar(); } catch { }

                return Exc;
            }
        }

        /// <summary>
        /// Same flow as Atualizar_NCM, but for the product's net weight.
        /// </summary>
        public Exception Atualizar_Peso_Liquido(decimal dPeso_Liquido)
        {
            if (Pre_DFe_NFe_Det.Produto == null)
                return new Exception(cntMsgNoProd);

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                Pre_DFe_NFe_Det.Produto.Conexao = objConexao;
                objConexao.Transacao_Begin();

                // Both values are converted with the current culture, so the decimal separator in
                // the log text follows it.
                var sOld = Pre_DFe_NFe_Det.Produto.Peso_Liquido.ToString();
                var sNew = dPeso_Liquido.ToString();

                Pre_DFe_NFe_Det.Produto.Atualizar_Peso_Liquido(dPeso_Liquido);

                var parameters = new clsCALTARIX_Evento_Params_Full();
                parameters.Fonte = $"{GetType().FullName}.{MethodInfo.GetCurrentMethod().Name}()";
                parameters.Info_Observacoes = string.Format(cntLogMemo_Peso, sOld, sNew);
                parameters.Documento = Pre_DFe_NFe_Det.Produto.Codigo;
                parameters.Info_Chave = Pre_DFe_NFe_Det.Produto.Pkey;

                clsCALTARIX_Evento.Registrar_Evento(GlobalUtil.Sessao.Sessao_Atual, objConexao, Eventos.eEventos.Produto_Alterado, parameters);
                objConexao.Transacao_Commit(false);
                objConexao.Fechar();

                return null;
            }
            catch (Exception Exc)
            {
                // Rollback and close are guarded separately so the original exception is the one
                // returned.
                try { objConexao.Transacao_Rollback(); } catch { }
                try { objConexao.Fechar(); } catch { }

                return Exc;
            }
        }

        #endregion
    }
}
