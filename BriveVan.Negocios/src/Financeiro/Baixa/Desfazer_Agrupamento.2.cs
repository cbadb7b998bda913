/*
 * Reverts a grouping of receivable or payable titles. Carregar reads the grouped title and its
 * source titles from a stored procedure into public properties and private flags. Validar and
 * Desfazer both work from that loaded state, so Carregar must run first and must be given the
 * nature that picks the procedures. Inside a single transaction, Desfazer reloads and revalidates,
 * logs an event, deletes each source's renegotiation write-off and then deletes the grouped title.
 * Every public method returns failures as an Exception value instead of throwing, and null means
 * success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global.GlobalUtil;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Financeiro.Baixa
{
    //Desfaz o agrupamento de títulos (emissão por agrupamento):
    //o título agrupado é removido e as baixas por renegociação dos títulos de origem são excluídas.
    //Recalcula a partir do banco e só desfaz agrupamentos "simples" (uma baixa por renegociação
    //por origem, somando o valor da emissão): desdobramentos e renegociações antigas não desfazem.
    //Não mexe em parcelas já cobradas: se a emissão tem boleto/remessa/borderô/SISPAG, recusa.
    public class Desfazer_Agrupamento : ClasseBaseConexao
    {
        /// <summary>
        /// Issue amount of the grouped title. _Validar requires the write-off values of the sources
        /// to add up to exactly this amount.
        /// </summary>
        public decimal Valor_Emissao { get; private set; } = 0;
        /// <summary>
        /// Holds the nature last passed to Carregar. Desfazer reuses it to choose between the
        /// receivable and payable procedures and movement classes.
        /// </summary>
        public eNatureza_Titulo Natureza { get; private set; } = eNatureza_Titulo.Pagar;
        public List<Original> Originais { get; private set; } = new List<Original>();
        public string Titulo_Pkey { get; private set; } = string.Empty;
        public int Titulo_ID { get; private set; } = 0;
        public string Documento { get; private set; } = string.Empty;
        /// <summary>
        /// Set only after a successful commit, and Carregar never clears it. Once it is true,
        /// further calls to Desfazer on this instance are refused.
        /// </summary>
        public bool Desfeito { get; private set; } = false;

        //dados da emissão agrupada carregados, usados nas validações
        private DateTime myData_Emissao = DateTime.MinValue;
        /// <summary>
        /// Number of movements on the grouped title other than its issue. Any value above zero
        /// blocks the undo.
        /// </summary>
        private int myOutros_Movimentos = 0;
        /// <summary>
        /// Only the payable branch of Carregar fills this field and myEm_Sispag. The receivable
        /// branch fills myCom_Boleto and myEm_CNAB.
        /// </summary>
        private int myEm_Bordero = 0;
        private int myEm_Sispag = 0;
        private bool myCom_Boleto = false;
        private int myEm_CNAB = 0;

        /// <summary>
        /// The session and connection go to the base class, which supplies the mySessao and
        /// myConexao used by every procedure and movement object here.
        /// </summary>
        public Desfazer_Agrupamento(clsSessao objSessao) : base(objSessao)
        { }
        public Desfazer_Agrupamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }
        public Desfazer_Agrupamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        //carrega o agrupado e seus originais
        public Exception Carregar(string sTitulo_Pkey, eNatureza_Titulo Natureza)
        {
            try
            {
                this.Natureza = Natureza;
                // A fresh list stops the reload inside Desfazer from appending duplicate sources.
                // If the header is then missing, the list stays empty.
                Originais = new List<Original>();

                Stored_Procedure spStored_Procedure_Carregar;
                // Each nature has its own load procedure, and the title key parameter is named
                // differently for each.
                if (Natureza == eNatureza_Titulo.Receber)
                {
                    spStored_Procedure_Carregar = new Stored_Procedure("sp_Negocios_Desfazer_Agrupamento_Receber_Carregar");
                    spStored_Procedure_Carregar.Adicionar_Parametro("@tore_pkey", System.Data.SqlDbType.Char, sTitulo_Pkey, false);
                }
                else
                {
                    spStored_Procedure_Carregar = new Stored_Procedure("sp_Negocios_Desfazer_Agrupamento_Pagar_Carregar");
                    spStored_Procedure_Carregar.Adicionar_Parametro("@topa_pkey", System.Data.SqlDbType.Char, sTitulo_Pkey, false);
                }

                // Table 0 holds the single header row of the grouped title, and table 1 holds one
                // row per source title.
                myConexao.Carregar_Stored_Procedure(spStored_Procedure_Carregar);
                // Originais is already empty at this point, but the other properties keep the
                // values of any earlier load.
                if (spStored_Procedure_Carregar.Retorno_DataSet.Tables[0].Rows.Count == 0) return new MensagemInformativa_Exception("O título agrupado não foi localizado. Pode ter sido excluído por outro usuário.");

                DataRow rCabecalho = spStored_Procedure_Carregar.Retorno_DataSet.Tables[0].Rows[0];
                Titulo_Pkey = rCabecalho["Titulo_Pkey"].ToString();
                Titulo_ID = Convert.ToInt32(rCabecalho["Titulo_ID"]);
                Documento = rCabecalho["Documento"].ToString();
                Valor_Emissao = Convert.ToDecimal(rCabecalho["Valor_Emissao"]);
                myData_Emissao = Convert.ToDateTime(rCabecalho["Data_Emissao"]);
                myOutros_Movimentos = Convert.ToInt32(rCabecalho["Outros_Movimentos"]);
                if (Natureza == eNatureza_Titulo.Receber)
                {
                    // Only a value of exactly 1 counts as having a boleto, so any other number
                    // reads as false.
                    myCom_Boleto = Convert.ToInt32(rCabecalho["Com_Boleto"]) == 1;
                    myEm_CNAB = Convert.ToInt32(rCabecalho["Em_CNAB"]);
                }
                else
                {
                    myEm_Bordero = Convert.ToInt32(rCabecalho["Em_Bordero"]);
                    myEm_Sispag = Convert.ToInt32(rCabecalho["Em_Sispag"]);
                }

                // Null movement columns become an empty key, zero and DateTime.MinValue. An empty
                // key makes that source fail the simple-grouping test in _Validar.
                foreach (DataRow rOriginal in spStored_Procedure_Carregar.Retorno_DataSet.Tables[1].Rows)
                {
                    Originais.Add(new Original
                    {
                        Titulo_Pkey = rOriginal["Titulo_Pkey"].ToString(),
                        Titulo_ID = Convert.ToInt32(rOriginal["Titulo_ID"]),
                        Documento = rOriginal["Documento"].ToString(),
                        Valor_Liquido = Convert.ToDecimal(rOriginal["Valor_Liquido"]),
                        Qtde_Renegociacao = Convert.ToInt32(rOriginal["Qtde_Renegociacao"]),
                        Movimento_Pkey = rOriginal["Movimento_Pkey"] == DBNull.Value ? string.Empty : rOriginal["Movimento_Pkey"].ToString(),
                        Movimento_Valor = rOriginal["Movimento_Valor"] == DBNull.Value ? 0 : Convert.ToDecimal(rOriginal["Movimento_Valor"]),
                        Movimento_Data = rOriginal["Movimento_Data"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(rOriginal["Movimento_Data"])
                    });
                }

                return null;
            }
            catch (Exception objException)
            {
                // Conversion errors, such as a missing column or a non-numeric value, come back
                // here as the return value too.
                return objException;
            }
        }

        //valida sem desfazer nada
        public Exception Validar()
        {
            try
            {
                // Checks only the state from the last Carregar call and does no reload. Desfazer
                // repeats the check on fresh data inside its transaction.
                return _Validar();
            }
            catch (Exception objException)
            {
                return objException;
            }
        }

        //reverte o agrupamento: o agrupado é excluído e as baixas por renegociação dos originais também
        public Exception Desfazer(string sFonte)
        {
            try
            {
                // Stops a second undo, which would try to delete movements and a title that are
                // already gone.
                if (Desfeito) return new MensagemInformativa_Exception("Este agrupamento já foi desfeito.");

                //guarda a chave antes de re-carregar, pois o re-carregamento descarta o estado
                string sCarregado_pkey = Titulo_Pkey;

                // Rollback is attempted only when Transacao_Begin itself succeeded.
                bool bTransacaoIniciada = false;
                try
                {
                    myConexao.Transacao_Begin();
                    bTransacaoIniciada = true;

                    //recarrega e revalida sob a transação, para não desfazer sobre dados desatualizados
                    Exception objException = Carregar(sCarregado_pkey, Natureza);
                    // Throwing sends the error to the inner catch for rollback, and the outer
                    // catch then returns it. This path is also hit when the reload finds no header
                    // row.
                    if (objException != null) throw objException;
                    objException = _Validar();
                    if (objException != null) throw objException;

                    //registra o evento antes de mexer em qualquer linha: se algo falhar,
                    //a transação inteira é desfeita junto
                    List<KeyValuePair<string, string>> oDadosLogagem = new List<KeyValuePair<string, string>>
                    {
                        new KeyValuePair<string, string>("Agrupado_ID", Titulo_ID.ToString()),
                        new KeyValuePair<string, string>("Agrupado_Documento", Documento),
                        new KeyValuePair<string, string>("Agrupado_Valor", Valor_Emissao.ToString("N2"))
                    };
                    // Keys are numbered from 1. With two sources the log holds Original_1 and
                    // Original_2, each formatted as ID, document and write-off value with two
                    // decimals.
                    int iOriginal_Indice = 1;
                    foreach (Original objOriginal in Originais)
                    {
                        oDadosLogagem.Add(new KeyValuePair<string, string>(string.Format("Original_{0}", iOriginal_Indice), string.Format("ID {0} - {1} - {2:N2}", objOriginal.Titulo_ID, objOriginal.Documento, objOriginal.Movimento_Valor)));
                        iOriginal_Indice++;
                    }
                    // The nature picks the event type, and the description counts the sources, for
                    // example "Agrupamento de 3 título(s) desfeito".
                    GlobalUtil.Seguranca.Registrar_Evento(myConexao, Natureza == eNatureza_Titulo.Receber ? eEventos.Financeiro_Agrupamento_Receber_Desfeito : eEventos.Financeiro_Agrupamento_Pagar_Desfeito, sFonte, Documento, Titulo_Pkey, string.Format("Agrupamento de {0} título(s) desfeito", Originais.Count), (List<clsRestricoes_Item>)null, oDadosLogagem.ToArray());

                    // Both deletion paths write into these shared outputs on every pass, and the
                    // values are never read afterwards.
                    string sMensagem_Aviso = null;
                    DateTime dTimestamp = default(DateTime);
                    foreach (Original objOriginal in Originais)
                    {
                        // The receivable write-off is deleted by key with no load first. The
                        // payable write-off is loaded first, and the undo aborts if it can no
                        // longer be found.
                        if (Natureza == eNatureza_Titulo.Receber)
                        {
                            clsTitulo_Receber_Movimento objBaixa = new clsTitulo_Receber_Movimento(mySessao, myConexao);
                            objBaixa.ID = objOriginal.Movimento_Pkey;
                            objBaixa.Excluir(ref sMensagem_Aviso, ref dTimestamp);
                        }
                        else
                        {
                            clsTitulo_Pagar_Movimento objBaixa = new clsTitulo_Pagar_Movimento(mySessao, myConexao);
                            objBaixa.Pkey = objOriginal.Movimento_Pkey;
                            // This exception also rolls back the logged event and any write-offs
                            // already deleted in earlier passes.
                            if (!objBaixa.Carregar()) throw new MensagemInformativa_Exception("A baixa por renegociação do título " + objOriginal.Documento + " não foi localizada. Pode ter sido excluída por outro usuário.");
                            objBaixa.Excluir(out sMensagem_Aviso, out dTimestamp);
                        }
                    }

                    // The grouped title is deleted only after all source write-offs are gone,
                    // using the key saved before the reload.
                    Stored_Procedure spExcluir_Agrupado;
                    if (Natureza == eNatureza_Titulo.Receber)
                    {
                        spExcluir_Agrupado = new Stored_Procedure("sp_Negocios_Desfazer_Agrupamento_Receber_Excluir_Agrupado");
                        spExcluir_Agrupado.Adicionar_Parametro("@tore_pkey", System.Data.SqlDbType.Char, sCarregado_pkey, false);
                    }
                    else
                    {
                        spExcluir_Agrupado = new Stored_Procedure("sp_Negocios_Desfazer_Agrupamento_Pagar_Excluir_Agrupado");
                        spExcluir_Agrupado.Adicionar_Parametro("@topa_pkey", System.Data.SqlDbType.Char, sCarregado_pkey, false);
                    }
                    myConexao.Executar_Stored_Procedure(spExcluir_Agrupado);

                    myConexao.Transacao_Commit(false);
                    // Cleared so that the catch below does not try to roll back a transaction that
                    // has already committed.
                    bTransacaoIniciada = false;
                }
                catch
                {
                    // The rethrow keeps the original exception, and the outer catch then turns it
                    // into the return value.
                    if (bTransacaoIniciada) myConexao.Transacao_Rollback();
                    throw;
                }

                // Reached only after commit, so a failed attempt leaves Desfeito false and can be
                // retried.
                Desfeito = true;
                return null;
            }
            catch (Exception objException)
            {
                return objException;
            }
        }

        //valida contra os dados já carregados
        private Exception _Validar()
        {
            // Needs an open connection, because the period lookup below and any later deletions
            // all run through myConexao.
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open) return new MensagemInformativa_Exception("Não há conexão aberta para desfazer o agrupamento.");

            // Also fires when Carregar was never called or failed, because Originais is then
            // empty.
            if (Originais.Count == 0) return new MensagemInformativa_Exception("O título " + Documento + " não foi gerado por agrupamento: não há títulos de origem.");

            //o agrupado não pode ter outros movimentos além da emissão
            if (myOutros_Movimentos > 0) return new MensagemInformativa_Exception(string.Format("O título agrupado {0} tem {1} movimento(s) além da emissão (baixa, juros, crédito...). Exclua antes esses movimentos pela aba Movimentações Financeiras e depois desfaça o agrupamento.", Documento, myOutros_Movimentos));

            // Only the flags that Carregar read for the current nature can be non-zero here, so
            // payable titles are checked for borderô and SISPAG and receivable titles for boleto
            // and CNAB.
            if (myEm_Bordero > 0) return new MensagemInformativa_Exception("O título agrupado " + Documento + " está em borderô de pagamento. Remova-o do borderô antes de desfazer o agrupamento.");
            if (myEm_Sispag > 0) return new MensagemInformativa_Exception("O título agrupado " + Documento + " já foi enviado ao SISPAG. O agrupamento não pode ser desfeito.");
            if (myCom_Boleto) return new MensagemInformativa_Exception("O título agrupado " + Documento + " já tem boleto emitido (nosso número). O agrupamento não pode ser desfeito.");
            if (myEm_CNAB > 0) return new MensagemInformativa_Exception("O título agrupado " + Documento + " já está em arquivo de remessa CNAB. O agrupamento não pode ser desfeito.");

            //um agrupamento simples tem uma baixa por renegociação por origem e a soma delas
            //fecha com o valor da emissão; do contrário é um desdobramento ou uma renegociação antiga
            Original objNao_Eh_Simples = Originais.FirstOrDefault(x => x.Qtde_Renegociacao != 1 || string.IsNullOrWhiteSpace(x.Movimento_Pkey));
            // Example: an issue of 1000 with write-offs of 400 and 600 adds up to 1000 and passes.
            // Write-offs of 400 and 500 add up to 900 and are refused, and so is any source with a
            // count of 0 or 2.
            decimal dBaixas_Total = Originais.Sum(x => x.Movimento_Valor);
            if (objNao_Eh_Simples != null || dBaixas_Total != Valor_Emissao) return new MensagemInformativa_Exception("Os títulos de origem de " + Documento + " não formam um agrupamento simples (cada original com uma baixa por renegociação, somando a emissão do agrupado). Pode ser um desdobramento ou uma renegociação antiga, que não se desfazem por aqui.");

            //a emissão e as baixas por renegociação têm de estar dentro do período financeiro permitido
            clsPeriodo_Permitido objPeriodo = new clsPeriodo_Permitido(mySessao, myConexao);
            // Looks up the period record with the fixed key "FINANCEIRO".
            objPeriodo.ID = "FINANCEIRO";
            // The load result is ignored. If no record exists, Carregado stays false and
            // _Texto_Periodo explains that the period is not registered.
            objPeriodo.Carregar();
            if (!objPeriodo.Eh_Data_Permitida(myData_Emissao)) return new MensagemInformativa_Exception(string.Format("A emissão do título agrupado ({0:dd/MM/yyyy}) está fora do período financeiro permitido. {1}", myData_Emissao, _Texto_Periodo(objPeriodo)));
            // The issue date is checked first. Only the first source whose write-off date falls
            // outside the period is reported.
            Original objData_Fora_Periodo = Originais.FirstOrDefault(x => !objPeriodo.Eh_Data_Permitida(x.Movimento_Data));
            if (objData_Fora_Periodo != null) return new MensagemInformativa_Exception(string.Format("A baixa por renegociação do título {0} ({1:dd/MM/yyyy}) está fora do período financeiro permitido. {2}", objData_Fora_Periodo.Documento, objData_Fora_Periodo.Movimento_Data, _Texto_Periodo(objPeriodo)));

            return null;
        }

        private static string _Texto_Periodo(clsPeriodo_Permitido objPeriodo)
        {
            // Without a loaded period, the message tells the user to register one instead of
            // showing empty dates.
            if (!objPeriodo.Carregado) return "O período financeiro não está cadastrado. Cadastre-o em Alterar período na Manutenção de Títulos.";
            return string.Format("O período permitido vai de {0:dd/MM/yyyy} a {1:dd/MM/yyyy}.", objPeriodo.Data_Inicial, objPeriodo.Data_Final);
        }

        /// <summary>
        /// One source title and its single renegotiation write-off. Its setters are internal, so
        /// only this assembly can fill it, and Carregar builds it from table 1.
        /// </summary>
        public class Original
        {
            public decimal Valor_Liquido { get; internal set; } = 0;
            public string Titulo_Pkey { get; internal set; } = string.Empty;
            public int Titulo_ID { get; internal set; } = 0;
            public string Documento { get; internal set; } = string.Empty;
            /// <summary>
            /// Number of renegotiation write-offs on this source. _Validar accepts only exactly 1.
            /// </summary>
            internal int Qtde_Renegociacao { get; set; } = 0;
            /// <summary>
            /// Key of the write-off that Desfazer deletes, or empty when the database returned
            /// null.
            /// </summary>
            internal string Movimento_Pkey { get; set; } = string.Empty;
            public decimal Movimento_Valor { get; internal set; } = 0;
            /// <summary>
            /// Date of the write-off, checked against the allowed financial period. It is
            /// DateTime.MinValue when the column was null.
            /// </summary>
            internal DateTime Movimento_Data { get; set; } = DateTime.MinValue;

            public Original()
            { }
        }
    }
}
