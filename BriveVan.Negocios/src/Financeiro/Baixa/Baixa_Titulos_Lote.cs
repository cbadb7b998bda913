using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Financeiro.Baixa
{
    /// <summary>
    /// Written from its callers (035 Financeiro/Manutencao_Titulos/Util_Financeiro.cs, Financeiro/Baixa/frmBaixa_Titulos_Lote.cs,
    /// Financeiro/Bordero/frmBordero_Baixa.cs and 043 Integracao/Bancos/Envio_Pagamento.cs), after the individual settlement
    /// (Baixa_Titulo_Individual): the batch settlement of several titles of one nature with one movement. The titles load as
    /// Baixa_Titulos_Lote_Item rows, marked by the user or taken from approved bordero items; the value to settle is spread
    /// over them (Distribuir_Valor) or typed per row; Baixar writes one movement per title with a value, all under one batch
    /// number (clsMovimento_Financeiro_Lote) and in one transaction.
    /// </summary>
    public class Baixa_Titulos_Lote : ClasseBaseConexao
    {
        /// <summary>What the bank statement carries as history: the typed text, or each title's own description.</summary>
        public enum eHistorico_Tipo
        {
            Texto,
            Descricao_Titulo
        }

        public const int cntTamanho_Historico_Extrato = 255;
        public const int cntTamanho_Observacoes_Cheque = 120;

        #region Propriedades
        public eNatureza_Titulo Natureza { get; private set; } = eNatureza_Titulo.Pagar;
        public List<Baixa_Titulos_Lote_Item> Itens { get; private set; } = new List<Baixa_Titulos_Lote_Item>();
        /// <summary>The batch number recorded by Baixar; 0 until then.</summary>
        public int Lote { get; private set; }

        public string Tipo_Movimento_Financeiro_ID { get; set; } = string.Empty;
        public DateTime Data_Movimento { get; set; } = DateTime.MinValue;
        public string Observacoes { get; set; } = string.Empty;
        public int Conta_Bancaria_ID { get; set; } = int.MinValue;
        public DateTime Data_Extrato { get; set; } = DateTime.MinValue;
        public bool Compensado { get; set; }
        public string Historico_Bancario_ID { get; set; } = string.Empty;
        public eHistorico_Tipo Historico_Tipo { get; set; } = eHistorico_Tipo.Texto;
        public string Historico_Texto { get; set; } = string.Empty;
        public string Observacoes_Cheque { get; set; } = string.Empty;

        /// <summary>The sum of the rows' values to settle.</summary>
        public decimal Total_Baixar { get { return this.Itens.Sum(x => x.GridCol_Valor_Baixar); } }
        #endregion

        #region Construtores
        public Baixa_Titulos_Lote(clsSessao objSessao) : base(objSessao) { }

        public Baixa_Titulos_Lote(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Carga
        /// <summary>
        /// Checks the movement chosen in the menu before the screen opens: it must exist and be neither a reversal nor a credit
        /// (those never settle several titles). bQuitacao tells the screen whether it is a settlement movement, so that the
        /// screen lists the other movements too when it is not.
        /// </summary>
        public Exception Conferir_Movimento_Inicial(string sTipo_Movimento_ID, ref bool bQuitacao)
        {
            try
            {
                clsTipo_Movimento_Financeiro wMovimento = new clsTipo_Movimento_Financeiro(this.mySessao, this.myConexao);
                wMovimento.ID = sTipo_Movimento_ID;

                if (!wMovimento.Carregar())
                {
                    return new MensagemInformativa_Exception("O movimento financeiro escolhido não foi localizado.");
                }

                if (wMovimento.Movimento_Estorno || wMovimento.Movimento_Credito)
                {
                    return new MensagemInformativa_Exception("O movimento " + wMovimento.Nome + " não vale para vários títulos. Estorno e crédito são lançados título a título.");
                }

                bQuitacao = wMovimento.Movimento_Quitacao;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>The titles marked in the title lists, by their keys.</summary>
        public Exception Carregar_Titulos(List<string> listTitulos_Pkey, eNatureza_Titulo Natureza)
        {
            try
            {
                if (listTitulos_Pkey == null || listTitulos_Pkey.Count == 0)
                {
                    return new MensagemInformativa_Exception("Não existe nenhum título marcado para baixar.");
                }

                this.Natureza = Natureza;

                Stored_Procedure wStored;
                if (Natureza == eNatureza_Titulo.Receber)
                {
                    wStored = new Stored_Procedure("sp_Negocios_Baixa_Titulos_Lote_Receber_Carregar");
                    // The keys go to the procedure as one comma-separated string, as in the advanced settlement.
                    wStored.Adicionar_Parametro("@tore_pkey_in", SqlDbType.NVarChar, string.Join(",", listTitulos_Pkey), false);
                }
                else
                {
                    wStored = new Stored_Procedure("sp_Negocios_Baixa_Titulos_Lote_Pagar_Carregar");
                    wStored.Adicionar_Parametro("@topa_pkey_in", SqlDbType.NVarChar, string.Join(",", listTitulos_Pkey), false);
                }

                return this._Carregar_Itens(wStored, "Os títulos marcados não foram localizados.");
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>Approved bordero items (payables), by their item IDs (brti_id); each row carries its authorised balance.</summary>
        public Exception Carregar_Itens_Bordero(List<int> listBordero_Titulo_ID)
        {
            try
            {
                if (listBordero_Titulo_ID == null || listBordero_Titulo_ID.Count == 0)
                {
                    return new MensagemInformativa_Exception("Não existe nenhum título do borderô marcado para baixar.");
                }

                this.Natureza = eNatureza_Titulo.Pagar;

                Stored_Procedure wStored = new Stored_Procedure("sp_Negocios_Baixa_Titulos_Lote_Carregar_Itens_Bordero");
                wStored.Adicionar_Parametro("@brti_id_in", SqlDbType.NVarChar, string.Join(",", listBordero_Titulo_ID), false);

                // An item not found leaves Itens empty, which Envio_Pagamento reports itself.
                return this._Carregar_Itens(wStored, null);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private Exception _Carregar_Itens(Stored_Procedure objStored, string sMensagem_Vazio)
        {
            this.Itens = new List<Baixa_Titulos_Lote_Item>();
            this.Lote = 0;

            this.myConexao.Carregar_Stored_Procedure(objStored);

            foreach (DataRow wRow in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                Baixa_Titulos_Lote_Item wItem = new Baixa_Titulos_Lote_Item();
                wItem.Carregar(wRow);
                this.Itens.Add(wItem);
            }

            if (this.Itens.Count == 0 && sMensagem_Vazio != null)
            {
                return new MensagemInformativa_Exception(sMensagem_Vazio);
            }

            return null;
        }

        /// <summary>The batch number the next settlement is expected to take, shown on the screen before it is recorded.</summary>
        public Exception Pegar_Lote_Previsto(out int iLote)
        {
            iLote = 0;
            try
            {
                Stored_Procedure wStored = new Stored_Procedure("sp_Negocios_Baixa_Titulos_Lote_Pegar_Lote_Previsto");
                this.myConexao.Carregar_Stored_Procedure(wStored);

                DataTable wTabela = wStored.Retorno_DataSet.Tables[0];
                if (wTabela.Rows.Count > 0 && wTabela.Rows[0]["Lote"] != DBNull.Value)
                {
                    iLote = Convert.ToInt32(wTabela.Rows[0]["Lote"]);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        #endregion

        #region Regras
        /// <summary>
        /// Spreads a total over the titles, oldest due date first (the load order breaks ties): each title takes up to its
        /// limit (Limite_Baixa) and the rest goes on; titles past the total get zero and stay out of the batch. With limits
        /// 100, 50 and 80, a total of 120 gives 100, 20 and 0. A negative total, or one above the sum of the limits, is refused
        /// and nothing changes.
        /// </summary>
        public Exception Distribuir_Valor(decimal dValor)
        {
            if (dValor < 0)
            {
                return new MensagemInformativa_Exception("O valor da baixa não pode ser negativo.");
            }

            decimal wLimite_Total = this.Itens.Sum(x => x.Limite_Baixa);
            if (dValor > wLimite_Total)
            {
                return new MensagemInformativa_Exception(string.Format("O valor da baixa ({0:N2}) passa do que os títulos permitem baixar ({1:N2}). Informe até {1:N2}.", dValor, wLimite_Total));
            }

            decimal wRestante = dValor;
            foreach (Baixa_Titulos_Lote_Item wItem in this.Itens.OrderBy(x => x.GridCol_Vencimento))
            {
                decimal wValor = Math.Min(Math.Max(wItem.Limite_Baixa, 0), wRestante);
                wItem.GridCol_Valor_Baixar = wValor;
                wRestante -= wValor;
            }

            return null;
        }

        /// <summary>
        /// Runs the checks of Baixar without writing. The rows and the screen's fields are checked first; then, on the open
        /// connection, the movement, the allowed financial period and, for a movement that generates banking, the account,
        /// the statement date and the bank history.
        /// </summary>
        public Exception Validar()
        {
            try
            {
                return this._Validar(out clsTipo_Movimento_Financeiro wMovimento, out clsConta_Bancaria wConta, out clsHistorico_Bancario wHistorico);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private Exception _Validar(out clsTipo_Movimento_Financeiro objMovimento, out clsConta_Bancaria objConta_Bancaria, out clsHistorico_Bancario objHistorico_Bancario)
        {
            objMovimento = null;
            objConta_Bancaria = null;
            objHistorico_Bancario = null;

            if (this.Itens.Count == 0)
            {
                return new MensagemInformativa_Exception("Não existe nenhum título carregado para baixar.");
            }

            if (!this.Itens.Any(x => x.GridCol_Valor_Baixar > 0))
            {
                return new MensagemInformativa_Exception("Nenhum título tem valor a baixar. Informe o valor da baixa ou o valor de cada título.");
            }

            foreach (Baixa_Titulos_Lote_Item wItem in this.Itens)
            {
                Exception wException_Item = wItem.Validar_Valor_Baixar(wItem.GridCol_Valor_Baixar);
                if (wException_Item != null)
                {
                    return wException_Item;
                }
            }

            if (string.IsNullOrWhiteSpace(this.Tipo_Movimento_Financeiro_ID))
            {
                return new MensagemInformativa_Exception("Informe o movimento financeiro.");
            }

            if (this.Data_Movimento == DateTime.MinValue)
            {
                return new MensagemInformativa_Exception("Informe a data do movimento.");
            }

            if ((this.Observacoes_Cheque ?? string.Empty).Length > cntTamanho_Observacoes_Cheque)
            {
                return new MensagemInformativa_Exception(string.Format("A observação de cheques tem {0} caracteres e cabe até {1}. Encurte o texto.", this.Observacoes_Cheque.Length, cntTamanho_Observacoes_Cheque));
            }

            if (this.myConexao == null || this.myConexao.Estado_Conexao != ConnectionState.Open)
            {
                return new MensagemInformativa_Exception("Não há conexão aberta para a baixa dos títulos.");
            }

            objMovimento = new clsTipo_Movimento_Financeiro(this.mySessao, this.myConexao);
            objMovimento.ID = this.Tipo_Movimento_Financeiro_ID;

            if (!objMovimento.Carregar())
            {
                return new MensagemInformativa_Exception("O movimento financeiro informado não foi localizado.");
            }

            if (objMovimento.Movimento_Emissao || objMovimento.Movimento_Credito || objMovimento.Movimento_Estorno)
            {
                return new MensagemInformativa_Exception("O movimento " + objMovimento.Nome + " não vale para a baixa de vários títulos. Emissão, crédito e estorno são lançados título a título.");
            }

            clsPeriodo_Permitido wPeriodo = new clsPeriodo_Permitido(this.mySessao, this.myConexao);
            wPeriodo.ID = "FINANCEIRO";
            wPeriodo.Carregar();

            if (!wPeriodo.Eh_Data_Permitida(this.Data_Movimento))
            {
                return new MensagemInformativa_Exception(string.Format("A data do movimento ({0:dd/MM/yyyy}) está fora do período financeiro permitido.", this.Data_Movimento));
            }

            if (!objMovimento.Movimento_Gera_Banco)
            {
                return null;
            }

            if (this.Conta_Bancaria_ID < 0)
            {
                return new MensagemInformativa_Exception("O movimento " + objMovimento.Nome + " gera movimento bancário. Informe a conta bancária.");
            }

            objConta_Bancaria = new clsConta_Bancaria(this.mySessao, this.myConexao);
            objConta_Bancaria.ID = this.Conta_Bancaria_ID;

            if (!objConta_Bancaria.Carregar())
            {
                return new MensagemInformativa_Exception("A conta bancária informada não foi localizada.");
            }

            if (this.Data_Extrato == DateTime.MinValue)
            {
                return new MensagemInformativa_Exception("Informe a data do extrato.");
            }

            if (!wPeriodo.Eh_Data_Permitida(this.Data_Extrato))
            {
                return new MensagemInformativa_Exception(string.Format("A data do extrato ({0:dd/MM/yyyy}) está fora do período financeiro permitido.", this.Data_Extrato));
            }

            if (this.Compensado && this.Data_Extrato.Date > this.myConexao.Pegar_Data_Servidor().Date)
            {
                return new MensagemInformativa_Exception(string.Format("Movimento compensado não pode ter data do extrato futura ({0:dd/MM/yyyy}). Informe outra data, ou desmarque o compensado.", this.Data_Extrato));
            }

            if (!objConta_Bancaria.Eh_Data_Permitida_Conciliacao(this.Data_Extrato))
            {
                return new MensagemInformativa_Exception(string.Format("A conta bancária está conciliada até {0:dd/MM/yyyy} e não aceita movimento nessa data ou antes. Informe uma data do extrato posterior.", objConta_Bancaria.Data_Conciliacao));
            }

            if (string.IsNullOrWhiteSpace(this.Historico_Bancario_ID))
            {
                return new MensagemInformativa_Exception("Informe o histórico bancário.");
            }

            objHistorico_Bancario = new clsHistorico_Bancario(this.mySessao, this.myConexao);
            objHistorico_Bancario.ID = this.Historico_Bancario_ID;

            if (!objHistorico_Bancario.Carregar())
            {
                return new MensagemInformativa_Exception("O histórico bancário informado não foi localizado.");
            }

            if (this.Historico_Tipo == eHistorico_Tipo.Texto && string.IsNullOrWhiteSpace(this.Historico_Texto))
            {
                return new MensagemInformativa_Exception("Informe o histórico do extrato.");
            }

            return null;
        }
        #endregion

        #region Gravação
        /// <summary>
        /// Validates, then in one transaction takes the batch number and writes one movement per title with a value to settle
        /// (a bordero item also gets its authorised balance lowered). Any failure rolls the whole batch back.
        /// </summary>
        public Exception Baixar()
        {
            try
            {
                if (this.Lote > 0)
                {
                    return new MensagemInformativa_Exception(string.Format("Esta baixa já foi gravada no lote {0}.", this.Lote));
                }

                Exception wException = this._Validar(out clsTipo_Movimento_Financeiro wMovimento, out clsConta_Bancaria wConta, out clsHistorico_Bancario wHistorico);
                if (wException != null)
                {
                    return wException;
                }

                bool wTransacao_Iniciada = false;
                int wLote;

                try
                {
                    this.myConexao.Transacao_Begin();
                    wTransacao_Iniciada = true;

                    wLote = clsMovimento_Financeiro_Lote.Pegar_Proximo(this.myConexao);

                    foreach (Baixa_Titulos_Lote_Item wItem in this.Itens.Where(x => x.GridCol_Valor_Baixar > 0))
                    {
                        this._Baixar_Item(wItem, wMovimento, wConta, wHistorico, wLote);
                    }

                    this.myConexao.Transacao_Commit(false);
                    wTransacao_Iniciada = false;
                }
                catch
                {
                    if (wTransacao_Iniciada)
                    {
                        this.myConexao.Transacao_Rollback();
                    }
                    throw;
                }

                this.Lote = wLote;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private void _Baixar_Item(Baixa_Titulos_Lote_Item objItem, clsTipo_Movimento_Financeiro objMovimento, clsConta_Bancaria objConta, clsHistorico_Bancario objHistorico, int iLote)
        {
            bool wBanco = objMovimento.Movimento_Gera_Banco;
            string wHistorico_Extrato = wBanco ? this._Montar_Historico_Extrato(objItem) : string.Empty;
            string wDocumento = wBanco ? objItem.GridCol_Documento : string.Empty;
            DateTime wData_Extrato = wBanco ? this.Data_Extrato : DateTime.MinValue;
            string wObservacoes_Cheque = wBanco ? (this.Observacoes_Cheque ?? string.Empty) : string.Empty;

            if (this.Natureza == eNatureza_Titulo.Receber)
            {
                clsTitulo_Receber wTitulo = new clsTitulo_Receber(this.mySessao, this.myConexao);
                wTitulo.Pkey = objItem.GridCol_Titulo_Pkey;
                if (!wTitulo.Carregar())
                {
                    throw new MensagemInformativa_Exception("O título " + objItem.GridCol_Documento + " não foi localizado. Pode ter sido excluído depois de a tela ser aberta. Nada foi gravado.");
                }
                _Conferir_Saldo(objItem, objMovimento, wTitulo.Valor_Liquido);

                wTitulo.Movimentar(objMovimento, this.Data_Movimento, objItem.GridCol_Valor_Baixar, this.Observacoes, objConta, wData_Extrato, objHistorico,
                    wHistorico_Extrato, wDocumento, null, wBanco && this.Compensado, wBanco, null, iLote, wObservacoes_Cheque);
            }
            else
            {
                clsTitulo_Pagar wTitulo = new clsTitulo_Pagar(this.mySessao, this.myConexao);
                wTitulo.Pkey = objItem.GridCol_Titulo_Pkey;
                if (!wTitulo.Carregar())
                {
                    throw new MensagemInformativa_Exception("O título " + objItem.GridCol_Documento + " não foi localizado. Pode ter sido excluído depois de a tela ser aberta. Nada foi gravado.");
                }
                _Conferir_Saldo(objItem, objMovimento, wTitulo.Valor_Liquido);

                clsBordero_Titulo wBordero_Titulo = null;
                if (objItem.Veio_De_Bordero)
                {
                    wBordero_Titulo = new clsBordero_Titulo(this.mySessao, this.myConexao);
                    wBordero_Titulo.ID = objItem.GridCol_Brti_ID.ToString();
                }

                wTitulo.Movimentar(objMovimento, this.Data_Movimento, objItem.GridCol_Valor_Baixar, this.Observacoes, objConta, wData_Extrato, objHistorico,
                    wHistorico_Extrato, wDocumento, null, wBanco && this.Compensado, wBanco, null, iLote, wObservacoes_Cheque, wBordero_Titulo);

                // What was paid comes off the item's authorised balance, so the bordero shows only what is left.
                wBordero_Titulo?.Abater_Valor_Autorizado(objItem.GridCol_Valor_Baixar);
            }
        }

        /// <summary>Rechecks, inside the transaction, that a movement lowering the net value stays within the title's open net value.</summary>
        private static void _Conferir_Saldo(Baixa_Titulos_Lote_Item objItem, clsTipo_Movimento_Financeiro objMovimento, decimal dValor_Liquido)
        {
            if (objMovimento.Flag_Valor_Liquido == clsTipo_Movimento_Financeiro.eMovimento_Financeiro_Flag.Subtrai && objItem.GridCol_Valor_Baixar > dValor_Liquido)
            {
                throw new MensagemInformativa_Exception(string.Format("O título {0} tem agora {1:N2} de valor líquido, menos que os {2:N2} a baixar. Nada foi gravado: feche a tela e marque os títulos de novo.", objItem.GridCol_Documento, dValor_Liquido, objItem.GridCol_Valor_Baixar));
            }
        }

        /// <summary>The statement history of one title: its description, or the typed text with its variables resolved, cut to 255.</summary>
        private string _Montar_Historico_Extrato(Baixa_Titulos_Lote_Item objItem)
        {
            string wResultado = this.Historico_Tipo == eHistorico_Tipo.Descricao_Titulo
                ? objItem.Descricao
                : Historico_Financeiro.Resolver(this.Historico_Texto, objItem.GridCol_Documento, objItem.Descricao, objItem.Razao_Social, objItem.Codigo_Ano, this.Data_Movimento);

            wResultado = (wResultado ?? string.Empty).Trim();
            return wResultado.Length <= cntTamanho_Historico_Extrato ? wResultado : wResultado.Substring(0, cntTamanho_Historico_Extrato);
        }
        #endregion
    }
}
