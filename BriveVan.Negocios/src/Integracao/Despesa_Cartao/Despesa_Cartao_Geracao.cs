using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Negocios.Financeiro.Baixa;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Global;

namespace BriveVan.Negocios.Integracao.Despesa_Cartao
{
    /// <summary>
    /// Gera e baixa os títulos das linhas prontas.
    /// Cada lote entra na movimentação financeira com um número de lote.
    /// </summary>
    public class Despesa_Cartao_Geracao 
    {
        #region Constantes de tipo de movimento

        /// <summary>Emissão - despesa de cartão entrando no contas a pagar</summary>
        public const string cntMovimento_Emissao = "010001";

        /// <summary>Baixa de contas a pagar</summary>
        public const string cntMovimento_Baixa = "010005";

        #endregion

        #region Constantes da situação da linha

        /// <summary>Linha completa e livre, pode gerar título</summary>
        private const string cntSituacao_Pronta = "Pronta";

        /// <summary>Linha completa, com aviso, também pode gerar título</summary>
        private const string cntSituacao_Com_Aviso = "Com aviso";

        #endregion

        /// <summary>Tamanho do documento em contas a pagar</summary>
        public const int cntTamanho_Documento = 20;

        /// <summary>Tamanho do texto da descrição em movimento</summary>
        private const int cntTamanho_Descricao = 120;

        /// <summary>Quantas notas cabem na descrição junto da fatura</summary>
        private const int cntMaximo_Citados = 5;

        /// <summary>Histórico inicial da tela</summary>
        public const string cntHistorico_Padrao = "01001";

        #region Atributos

        /// <summary>Data usada nos títulos</summary>
        public eData Opcao_Data { get; set; } = eData.Data_Despesa;

        /// <summary>Histórico usado em todo o lote</summary>
        public string Historico_ID { get; set; } = cntHistorico_Padrao;

        /// <summary>Linhas prontas para gerar título</summary>
        public List<Item> Itens { get; private set; } = new List<Item>();

        /// <summary>Linhas que falharam e o motivo</summary>
        public List<string> Falhas { get; private set; } = new List<string>();

        /// <summary>Número do lote, igual em todo o lote</summary>
        public int Lote { get; private set; }

        /// <summary>Quem acompanha o andamento, nome da etapa, feito e total</summary>
        public Action<string, int, int> Progresso { get; set; }

        /// <summary>Quantos títulos foram gerados com sucesso</summary>
        public int Geradas { get; private set; }

        /// <summary>Soma dos valores dos títulos</summary>
        public decimal Total { get { return Itens.Sum(x => x.Valor); } }

        /// <summary>Soma dos valores originais das despesas</summary>
        public decimal Total_Despesa { get { return Itens.Sum(x => x.Valor_Despesa); } }

        #endregion

        /// <summary>
        /// Carrega as linhas marcadas.
        /// Só tudo ou nada, marcou linha fora do ponto não deixa gerar.
        /// </summary>
        public Exception Carregar(List<int> listLinhas)
        {
            // A null list and an empty list both stop here with a message.
            if (listLinhas == null || listLinhas.Count == 0)
            {
                return new MensagemInformativa_Exception("Marque as linhas que vão gerar título.");
            }

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Despesa_Cartao_Geracao_Carregar");

                // All ids go to the procedure as a single comma-separated text.
                objStored.Adicionar_Parametro("@ids", SqlDbType.VarChar, String.Join(",", listLinhas), false);
                objConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                List<DataRow> listLinhas_Encontradas = objStored.Retorno_DataSet.Tables[0].Rows.OfType<DataRow>().ToList();

                //Transferência não gera título por aqui, gera par de linhas em Transferências. 
                //Não carrega nada, devolve a marca para o usuário tirar da seleção.
                int iTransferencias = listLinhas_Encontradas.Count(r => r["Natureza"].ToString() == "C");

                // Transfers are checked before the status check. If any are marked, nothing loads,
                // even when the other lines are ready.
                if (iTransferencias > 0)
                {
                    return new MensagemInformativa_Exception(String.Format("{0} das {1} linhas marcadas são transferências. " +
                                                                           "Desmarque-as para gerar os títulos, e use Gerar Transferências para elas.",
                                                                            iTransferencias, listLinhas.Count));
                }

                //Linha fora do ponto devolve a marca.
                int iFora_do_Ponto = listLinhas.Count - listLinhas_Encontradas.Count(r => r["Situacao"].ToString() == cntSituacao_Pronta ||
                                                                                           r["Situacao"].ToString() == cntSituacao_Com_Aviso);
                
                if (iFora_do_Ponto > 0)
                {
                    return new MensagemInformativa_Exception(String.Format("{0} das {1} linhas marcadas não estão aptas a gerar título. " +
                                                                           "Observe a coluna Situação: só as linhas em verde geram. " +
                                                                           "Complete ou desmarque as demais.",
                                                                            iFora_do_Ponto, listLinhas.Count));
                }

                // Itens is replaced only after every check has passed. An early return leaves the
                // previous list in place.
                Itens = listLinhas_Encontradas.Select(_Montar_Item).ToList();

                // Itens cannot be empty here, because every marked id matched an apt row. Only the
                // first line's layout picks the saved option, even when the batch mixes layouts.
                _Carregar_Ultima_Opcao(objConexao);
                // New items come with Data_Editada false, so every line gets its bill date from
                // the option just loaded.
                Aplicar_Opcao();

                return null;
            }
            catch (Exception excErro)
            {
                // Errors are returned, not thrown, and a null return means success.
                return excErro;
            }
            finally
            {
                // The connection is closed only if it is still open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Monta uma linha do lote, já com o que saiu da procedure.
        /// </summary>
        private static Item _Montar_Item(DataRow dr)
        {
            // The reader for the line's layout supplies the document prefix and the source name.
            Leitor_Despesa_Cartao objLeitor = Leitor_Despesa_Cartao.Pegar(Convert.ToInt32(dr["Layout_ID"]));

            string sFatura = dr["Despesa_ID"].ToString().Trim();
            string sRelatorio = dr["Relatorio_ID"].ToString().Trim();
            string sDescricao = dr["Descricao"].ToString().Trim();
            int iLinha = Convert.ToInt32(dr["idca_id"]);

            //Documento pela fatura, sem fatura ou estourando o tamanho vai pelo número da linha.
            string sDocumento = objLeitor.Sigla_Documento + " #" + sFatura;

            if (sFatura == String.Empty || sDocumento.Length > cntTamanho_Documento)
            {
                sDocumento = String.Format("{0} L{1}", objLeitor.Sigla_Documento, iLinha);
            }

            string sConta_Cartao = dr["Conta_Corrente"].ToString().Trim();

            //Fonte e relatório vêm antes da descrição, o texto é cortado em 120 caracteres.
            string sCitado = sRelatorio == String.Empty ? objLeitor.Nome_Fonte : objLeitor.Nome_Fonte + " #" + sRelatorio;
            string sDescricao_Titulo_Movimento = sConta_Cartao == String.Empty ? sCitado + " - " + sDescricao :
                                                                                 sCitado + " - " + sConta_Cartao + " - " + sDescricao;
            
            if (sDescricao_Titulo_Movimento.Length > cntTamanho_Descricao)
            {
                sDescricao_Titulo_Movimento = sDescricao_Titulo_Movimento.Substring(0, cntTamanho_Descricao);
            }
            
            // The sign is dropped, so a negative card amount becomes a positive bill. Valor starts
            // equal to Valor_Despesa, so Valor_Editado starts false.
            decimal dValor = Math.Abs(Convert.ToDecimal(dr["Valor"]));

            return new Item
            {
                Linha_ID = iLinha,
                Layout_ID = Convert.ToInt32(dr["Layout_ID"]),
                Data_Despesa = Convert.ToDateTime(dr["Data"]).Date,
                Documento = sDocumento,
                Descricao = sDescricao_Titulo_Movimento,
                Valor_Despesa = dValor,
                Valor = dValor,
                Fornecedor = dr["Fornecedor"].ToString(),
                Plano_Contas = dr["Plano_Contas"].ToString(),
                Centro_Custo = dr["Centro_Custo"].ToString(),
                Conta_Corrente = dr["Conta_Corrente"].ToString(),
                Fornecedor_ID = dr["Fornecedor_ID"].ToString(),
                Plano_ID = dr["Plano_ID"].ToString(),
                Centro_Custo_ID = dr["Centro_Custo_ID"].ToString(),
                Conta_ID = Convert.ToInt32(dr["Conta_ID"])
            };
        }

        /// <summary>
        /// Pega a última data e histórico escolhidos pelo usuário nesse layout.
        /// </summary>
        private void _Carregar_Ultima_Opcao(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objOpcao = new Stored_Procedure("sp_Negocios_Despesa_Cartao_Geracao_Opcao_Pegar");

            // The saved option is keyed by user and layout.
            objOpcao.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID, false);
            objOpcao.Adicionar_Parametro("@edies_id", SqlDbType.Int, Itens[0].Layout_ID, false);
            objConexao.Carregar_Stored_Procedure(objOpcao, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            if (objOpcao.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                DataRow dr = objOpcao.Retorno_DataSet.Tables[0].Rows[0];

                //Opção antiga que não existe mais não pode virar valor fora do enum.
                int iOpcao = Convert.ToInt32(dr["Opcao_Data"]);

                // A stored number outside eData falls back to the expense date instead of becoming
                // an undefined enum value.
                Opcao_Data = Enum.IsDefined(typeof(eData), iOpcao) ? (eData)iOpcao : eData.Data_Despesa;

                //Histórico vazio mantém o padrão.
                if (dr["Historico_ID"] != DBNull.Value && dr["Historico_ID"].ToString().Trim() != String.Empty)
                {
                    Historico_ID = dr["Historico_ID"].ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Acerta a data das linhas que o usuário não mexeu, pela opção marcada.
        /// </summary>
        public void Aplicar_Opcao()
        {
            // Lines whose date the user changed keep it. Calling this again after changing
            // Opcao_Data moves only the untouched lines.
            foreach (Item objItem in Itens.Where(x => !x.Data_Editada))
            {
                if (Opcao_Data == eData.Ultimo_Dia_Mes)
                {
                    // This is the last day of the expense's month, so an expense in a leap-year
                    // February gets day 29.
                    objItem.Data_Titulo = new DateTime(objItem.Data_Despesa.Year,
                                                       objItem.Data_Despesa.Month,
                                                       DateTime.DaysInMonth(objItem.Data_Despesa.Year, objItem.Data_Despesa.Month));
                }
                else
                {
                    objItem.Data_Titulo = objItem.Data_Despesa;
                }
            }
        }

        /// <summary>
        /// Prepara uma linha, antes de validar ou gravar.
        /// O valor movimentado é o da linha, na data do título.
        /// </summary>
        private Exception _Preparar(ConexaoSqlClient objConexao, Item objItem, Dictionary<string, string> dicHistoricos, out Baixa_Titulo_Individual objBaixa)
        {
            clsSessao objSessao = GlobalUtil.Sessao.Sessao_Atual;

            // Each call builds a new settlement object. What Validar prepares is thrown away, and
            // Gravar prepares every line again.
            objBaixa = new Baixa_Titulo_Individual(objSessao, objConexao);

            clsFornecedor objFornecedor = new clsFornecedor(objSessao, objConexao);
            objFornecedor.ID = objItem.Fornecedor_ID;
            objFornecedor.Carregar();

            //Título passa pela movimentação de baixa, não é inserido direto.
            clsTitulo_Pagar objTitulo = new clsTitulo_Pagar(objSessao, objConexao);
            objTitulo.Filial = new clsFilial(null) { ID = GlobalUtil.Logon.Filial_Atual.ID };
            objTitulo.Fornecedor = objFornecedor;
            objTitulo.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(null) { ID = cntMovimento_Emissao };
            objTitulo.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(null) { ID = objItem.Plano_ID };
            objTitulo.Documento = objItem.Documento;
            objTitulo.Descricao = objItem.Descricao;
            objTitulo.Data_Emissao = objItem.Data_Titulo;
            objTitulo.Vencimento_Atual = objItem.Data_Titulo;
            objTitulo.Valor_Emissao = objItem.Valor;

            //Centro de custo único, 100 por cento.
            clsCentro_Custo_Receita_Rateio objRateio = new clsCentro_Custo_Receita_Rateio();
            objRateio.Centro_Custo_Receita = new clsCentro_Custo_Receita(null) { ID = objItem.Centro_Custo_ID };
            // Each bill goes to a single cost center at 100 percent.
            objRateio.Percentual_Rateio = 100;
            objTitulo.Centros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio> { objRateio };

            // The movement is chosen only after the new bill is accepted. The first error stops
            // the preparation.
            Exception excErro = objBaixa.Preparar_Titulo_Novo(objTitulo);
            if (excErro == null) excErro = objBaixa.Escolher_Movimento(cntMovimento_Baixa);
            if (excErro != null) return excErro;

            //Movimento e extrato na data do título, já compensado.
            objBaixa.Data_Movimento = objItem.Data_Titulo;
            objBaixa.Data_Extrato = objItem.Data_Titulo;
            // The settlement is written as already reconciled, on the bill date, for the full bill
            // value against the card account.
            objBaixa.Compensado = true;
            objBaixa.Valor_Movimentado = objItem.Valor;
            objBaixa.Conta_Bancaria_ID = objItem.Conta_ID;
            objBaixa.Historico_Bancario_ID = Historico_ID;
            objBaixa.Historico_Texto = _Texto_Historico(objConexao, Historico_ID, dicHistoricos);

            return null;
        }

        /// <summary>
        /// Texto do histórico da baixa, guardado por ID para não repetir a leitura.
        /// </summary>
        private static string _Texto_Historico(ConexaoSqlClient objConexao, string sHistorico_ID, Dictionary<string, string> dicHistoricos)
        {
            // The cache lives for one Validar or Gravar run, so each history id is read at most
            // once per run.
            if (dicHistoricos.TryGetValue(sHistorico_ID, out string sTexto))
            {
                return sTexto;
            }

            clsHistorico_Bancario objHistorico = new clsHistorico_Bancario(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            objHistorico.ID = sHistorico_ID;

            // A history that does not load is cached as empty text and is not read again in that
            // run.
            sTexto = objHistorico.Carregar() ? objHistorico.Descricao.Trim() : String.Empty;
            dicHistoricos[sHistorico_ID] = sTexto;

            return sTexto;
        }

        /// <summary>
        /// Valida antes de gravar.
        /// Corrige na lista os espaços do documento.
        /// </summary>
        public Exception Validar()
        {
            if (Itens.Count == 0)
            {
                return new MensagemInformativa_Exception("Não há linha para gerar título.");
            }

            if (GlobalUtil.Logon.Filial_Atual == null)
            {
                return new MensagemInformativa_Exception("Não há filial na sessão para gerar os títulos.");
            }

            // MinValue means the bill date was never set for that line.
            if (Itens.Any(x => x.Data_Titulo == DateTime.MinValue))
            {
                return new MensagemInformativa_Exception("Há linha sem data do título. Informe a data na coluna Data do Título.");
            }

            if (String.IsNullOrWhiteSpace(Historico_ID))
            {
                return new MensagemInformativa_Exception("Escolha o histórico da baixa.");
            }

            foreach (Item objItem in Itens)
            {
                // The trimmed document is written back to the item, so the checks and the later
                // write both use the trimmed text.
                objItem.Documento = (objItem.Documento ?? String.Empty).Trim();
            }

            //Documento não pode ficar vazio nem passar do tamanho do contas a pagar.
            List<String> listDocumento = Itens.Where(x => x.Documento == String.Empty ||
                                                          x.Documento.Length > cntTamanho_Documento)
                                              .Select(x => "- " + x.Descricao + ": documento " +
                                                            (x.Documento == String.Empty ? "vazio" :
                                                                                           String.Format("com {0} caracteres", x.Documento.Length)))
                                              .ToList();

            if (listDocumento.Count > 0)
            {
                // Only the first five lines are listed. Example: 8 bad lines show 5, then "E mais
                // 3 linha(s)".
                String sMais = listDocumento.Count > 5 ? String.Format("{0}E mais {1} linha(s).", Environment.NewLine, listDocumento.Count - 5) : String.Empty;

                return new MensagemInformativa_Exception(String.Format("Nada foi gravado. {0} linha(s) com documento vazio ou acima de {1} caracteres. " +
                                                                       "Corrija na coluna Documento:{2}{3}{4}",
                                                                        listDocumento.Count, cntTamanho_Documento, Environment.NewLine,
                                                                        String.Join(Environment.NewLine, listDocumento.Take(5)), sMais));
            }

            //Valor do título maior que zero e até o valor da despesa.
            List<String> listValor = Itens.Where(x => x.Valor <= 0 || x.Valor > x.Valor_Despesa)
                                          .Select(x => String.Format("- {0}: {1:N2} {2}", x.Documento, x.Valor,
                                                                      x.Valor <= 0 ? "não é maior que zero" :
                                                                                     String.Format("passa do valor da despesa, {0:N2}", x.Valor_Despesa)))
                                          .ToList();

            if (listValor.Count > 0)
            {
                String sMais = listValor.Count > 5 ? String.Format("{0}E mais {1} linha(s).", Environment.NewLine, listValor.Count - 5) : String.Empty;

                return new MensagemInformativa_Exception(String.Format("Nada foi gravado. {0} linha(s) com valor fora do permitido. " +
                                                                       "O valor do título vai de 0,01 até o valor da despesa. " +
                                                                       "Corrija na coluna Valor do Título:{1}{2}{3}",
                                                                        listValor.Count, Environment.NewLine,
                                                                        String.Join(Environment.NewLine, listValor.Take(5)), sMais));
            }

            //Valida tudo na frente, assim nada fica gravado pela metade.
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Dictionary<string, string> dicHistoricos = new Dictionary<string, string>();
                List<String> listFalhas = new List<String>();

                int iFeitas = 0;
                // Every line gets the full preparation and the settlement's own check, and
                // Movimentar is never called here. All failures are gathered instead of stopping
                // at the first one.
                foreach (Item objItem in Itens)
                {
                    iFeitas++;
                    Progresso?.Invoke($"Conferindo linha {iFeitas} de {Itens.Count}", iFeitas, Itens.Count);

                    Exception excErro = _Preparar(objConexao, objItem, dicHistoricos, out Baixa_Titulo_Individual objBaixa);

                    if (excErro == null) excErro = objBaixa.Validar();
                    if (excErro != null) listFalhas.Add(objItem.Documento + ": " + excErro.Message);
                }

                if (listFalhas.Count == 0)
                {
                    return null;
                }

                String sMais = listFalhas.Count > 5 ? String.Format("{0}E mais {1} linha(s).", Environment.NewLine, listFalhas.Count - 5) : String.Empty;

                return new MensagemInformativa_Exception(String.Format("Nada foi gravado. {0} linha(s) não podem gerar título:{1}{2}{3}",
                                                                        listFalhas.Count, Environment.NewLine,
                                                                        String.Join(Environment.NewLine, listFalhas.Take(5)), sMais));
            }
            catch (Exception excErro)
            {
                return excErro;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Gera e baixa cada título na própria movimentação financeira, com o lote reservado na primeira linha que movimenta.
        /// Cada linha grava o título, a baixa, a conciliação e o número do lote na mesma transação.
        /// Linha com falha não atrapalha as outras.
        /// </summary>
        public Exception Gravar(string sFonte)
        {
            // These are reset so a second Gravar does not add to the counts, number or failures of
            // an earlier run.
            Geradas = 0;
            Lote = 0;
            Falhas = new List<String>();

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Dictionary<string, string> dicHistoricos = new Dictionary<string, string>();
                List<int> listTitulos = new List<int>();

                int iFeitas = 0;
                foreach (Item objItem in Itens)
                {
                    iFeitas++;
                    Progresso?.Invoke($"Gerando título {iFeitas} de {Itens.Count}", iFeitas, Itens.Count);

                    Exception excErro = _Preparar(objConexao, objItem, dicHistoricos, out Baixa_Titulo_Individual objBaixa);

                    // A failing line is recorded and skipped, and the rest go on. Gravar still
                    // returns null when some lines fail, so the caller must read Falhas and
                    // Geradas.
                    if (excErro != null)
                    {
                        Falhas.Add(objItem.Documento + ": " + excErro.Message);
                        continue;
                    }

                    //Reserva o lote só quando alguma linha está para gravar, dentro da transação da movimentação junto com a marca da linha.
                    int iLote_Linha = Lote;
                    Baixa_Titulo_Individual objBaixa_Linha = objBaixa;
                    // This callback runs inside the movement's transaction, after the bill and its
                    // settlement are written. The batch number is reserved only when this line's
                    // copy of it is still zero. So the first line that actually moves reserves it,
                    // and a run where every line fails never reserves one.
                    objBaixa.Apos_Movimentar = () =>
                    {
                        if (iLote_Linha == 0)
                        {
                            iLote_Linha = clsMovimento_Financeiro_Lote.Pegar_Proximo(objConexao);
                        }

                        _Marcar_Linha(objConexao, objItem.Linha_ID, objBaixa_Linha, iLote_Linha);
                    };

                    excErro = objBaixa.Movimentar();

                    if (excErro != null)
                    {
                        Falhas.Add(objItem.Documento + ": " + excErro.Message);
                        continue;
                    }

                    // Lote takes the number only after a successful move. Later lines start from
                    // it and reuse the same batch. If a line fails after its callback reserved a
                    // number, Lote stays zero and the next line reserves again.
                    Lote = iLote_Linha;
                    Geradas++;
                    listTitulos.Add(objBaixa.Titulo_ID);
                }

                // Nothing is written to the log or to the saved option when no bill was generated.
                if (Geradas > 0)
                {
                    //Opção e evento não entram na movimentação, vão por aqui.
                    //Falha não volta nada do que já gerou.
                    Exception excErro = _Gravar_Fechamento(objConexao, listTitulos, sFonte);

                    if (excErro != null)
                    {
                        // Bills already generated stay generated. This failure reaches the caller
                        // only through Falhas.
                        Falhas.Add("Os títulos foram gerados, mas o registro do lote no log não foi gravado: " + excErro.Message);
                    }
                }

                return null;
            }
            catch (Exception excErro)
            {
                return excErro;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Marca a linha do cartão como gerada, na mesma transação da movimentação.
        /// </summary>
        private static void _Marcar_Linha(ConexaoSqlClient objConexao, int iLinha, Baixa_Titulo_Individual objBaixa, int iLote)
        {
            Stored_Procedure objMarcar = new Stored_Procedure("sp_Negocios_Despesa_Cartao_Geracao_Marcar_Titulo");

            objMarcar.Adicionar_Parametro("@idca_id", SqlDbType.Int, iLinha, false);
            objMarcar.Adicionar_Parametro("@topa_id", SqlDbType.Int, objBaixa.Titulo_ID, false);
            objMarcar.Adicionar_Parametro("@lote", SqlDbType.Int, iLote, false);
            objConexao.Executar_Stored_Procedure(objMarcar);
        }

        /// <summary>
        /// Opção de data por layout e evento do lote, na mesma transação.
        /// </summary>
        private Exception _Gravar_Fechamento(ConexaoSqlClient objConexao, List<int> listTitulos, string sFonte)
        {
            // This flag allows a rollback only between a successful begin and the commit.
            bool transaction = false;

            try
            {
                objConexao.Transacao_Begin();
                transaction = true;

                _Gravar_Ultima_Opcao(objConexao);
                _Registrar_Evento(objConexao, listTitulos, sFonte);

                objConexao.Transacao_Commit(false);
                transaction = false;

                return null;
            }
            catch (Exception excErro)
            {
                if (transaction && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Transacao_Rollback();
                }

                return excErro;
            }
        }

        /// <summary>
        /// Grava a opção de data e o histórico escolhidos, por usuário e layout.
        /// </summary>
        private void _Gravar_Ultima_Opcao(ConexaoSqlClient objConexao)
        {
            // One option row is written per distinct layout in the batch, all with the same date
            // option and history.
            foreach (int iLayout in Itens.Select(x => x.Layout_ID).Distinct())
            {
                Stored_Procedure objOpcao = new Stored_Procedure("sp_Negocios_Despesa_Cartao_Geracao_Opcao_Gravar");

                objOpcao.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID, false);
                objOpcao.Adicionar_Parametro("@edies_id", SqlDbType.Int, iLayout, false);
                // The enum is cast to its number for the TinyInt column.
                objOpcao.Adicionar_Parametro("@opcao_data", SqlDbType.TinyInt, (int)Opcao_Data, false);
                objOpcao.Adicionar_Parametro("@hifn_fkey", SqlDbType.Char, Historico_ID, false);
                objConexao.Executar_Stored_Procedure(objOpcao);
            }
        }

        /// <summary>
        /// Um evento por lote, com os números dos títulos e as linhas em que o usuário mexeu no valor.
        /// </summary>
        private void _Registrar_Evento(ConexaoSqlClient objConexao, List<int> listTitulos, string sFonte)
        {
            clsCALTARIX_Evento_Params_Full objParams = new clsCALTARIX_Evento_Params_Full();

            objParams.Fonte = sFonte;
            objParams.Documento = String.Format("Lote {0}", Lote);
            objParams.Info_Chave = Lote.ToString();
            // Falhas.Count here holds only the line failures. A failure of this closing step is
            // added after the event is written.
            objParams.Info_Observacoes = String.Format("{0} título(s) gerado(s) e baixado(s), {1} falha(s). " +
                                                       "Opção de data: {2}, {3} data(s) e {4} valor(es) editado(s) na prévia{5}. " +
                                                       "Histórico da baixa: {6}. Títulos: {7}",
                                                        Geradas, Falhas.Count, Opcao_Data,
                                                        Itens.Count(x => x.Data_Editada),
                                                        Itens.Count(x => x.Valor_Editado),
                                                        _Valores_Editados(), Historico_ID,
                                                        String.Join(",", listTitulos));

            clsCALTARIX_Evento.Registrar_Evento(GlobalUtil.Sessao.Sessao_Atual, objConexao,
                                           eEventos.Financeiro_Despesa_Cartao_Titulos_Gerados, objParams);
        }

        /// <summary>
        /// Lista de linhas em que o valor do título foi editado.
        /// </summary>
        private string _Valores_Editados()
        {
            List<String> listValor = Itens.Where(x => x.Valor_Editado).Select(x => String.Format("linha {0} de {1:N2} para {2:N2}", x.Linha_ID,
                                                                                                 x.Valor_Despesa, x.Valor)).ToList();

            // This returns empty text when no value was edited, so the event text gets no empty
            // parentheses.
            return listValor.Count == 0 ? String.Empty : " (" + String.Join(", ", listValor) + ")";
        }

        /// <summary>
        /// Uma linha, com o título que sai dela.
        /// </summary>
        public class Item
        {
            public int Linha_ID { get; set; }
            public int Layout_ID { get; set; }

            /// <summary>Data da despesa no cartão</summary>
            public DateTime Data_Despesa { get; set; }

            /// <summary>Data do vencimento do título, igual à emissão</summary>
            public DateTime Data_Titulo { get; set; }

            /// <summary>
            /// This flag is set outside this class. When it is true, Aplicar_Opcao leaves
            /// Data_Titulo alone.
            /// </summary>
            public bool Data_Editada { get; set; }

            /// <summary>Valor original da despesa</summary>
            public decimal Valor_Despesa { get; set; }

            /// <summary>O que vai no título e na baixa</summary>
            public decimal Valor { get; set; }

            /// <summary>Usuário mexeu em relação ao valor original</summary>
            public bool Valor_Editado { get { return Valor != Valor_Despesa; } }

            public int Conta_ID { get; set; }
            public string Documento { get; set; } = String.Empty;
            public string Descricao { get; set; } = String.Empty;

            //Nomes que a procedure trouxe
            public string Fornecedor { get; set; } = String.Empty;
            public string Plano_Contas { get; set; } = String.Empty;
            public string Centro_Custo { get; set; } = String.Empty;
            public string Conta_Corrente { get; set; } = String.Empty;

            //IDs que a procedure trouxe
            public string Fornecedor_ID { get; set; } = String.Empty;
            public string Plano_ID { get; set; } = String.Empty;
            public string Centro_Custo_ID { get; set; } = String.Empty;
        }

        /// <summary>
        /// Data usada nos títulos.
        /// </summary>
        public enum eData
        {
            /// <summary>
            /// These numbers are saved as TinyInt per user and layout and read back by number.
            /// Changing them changes what saved choices mean.
            /// </summary>
            Data_Despesa = 0,
            Ultimo_Dia_Mes = 1
        }
    }
}
