/*
 * Generates copies of one payable or receivable title at a regular interval. Carregar_Origem reads
 * the origin title into private fields and resets Opcoes from it. The caller then adjusts Opcoes
 * and calls Montar_Previa, which fills Itens with dates, installments and texts from
 * Datas_Repeticao and Formula_Titulo and flags items that already exist through
 * Conferir_Existentes. Gravar runs Validar and then saves every item in one transaction, tagging
 * each one with a shared batch number and recording a security event. The public operations report
 * a problem by returning an Exception, and null means success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using static BriveVan.Global.GlobalUtil;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Negocios.Financeiro.Titulo_Pagar;
using BriveVan.Negocios.Financeiro.Titulo_Receber;
using BriveVan.Global;

namespace BriveVan.Negocios.Financeiro.Titulo_Repeticao
{
    public class Repeticao_Titulo : ClasseBaseConexao
    {
        // Limite de caracteres da descrição no banco
        private const int cntTamanho_Descricao = 120;
        /// <summary>
        /// Holds the loaded origin title, and only the one that matches Natureza is set. Gravar
        /// copies its header into each new title, so it must stay loaded until the titles are
        /// saved.
        /// </summary>
        private clsTitulo_Pagar myOrigem_Pagar = null;
        private clsTitulo_Receber myOrigem_Receber = null;
        /// <summary>
        /// Validar checks the document length against this limit, as it checks descriptions against
        /// cntTamanho_Descricao.
        /// </summary>
        private const int cntTamanho_Documento = 20;

        public eNatureza_Titulo Natureza { get; private set; }
        public int Origem_ID { get; private set; } = 0;
        public string Origem_Pkey { get; private set; } = string.Empty;
        public string Origem_Documento { get; private set; } = string.Empty;
        public string Origem_Descricao { get; private set; } = string.Empty;
        public int Origem_Parcela { get; private set; } = 0;
        public decimal Origem_Valor { get; private set; } = 0M;
        public DateTime Origem_Emissao { get; private set; } = DateTime.MinValue;
        public DateTime Origem_Vencimento { get; private set; } = DateTime.MinValue;
        public string Filial_ID { get; private set; } = string.Empty;
        public string Participante_ID { get; private set; } = string.Empty;
        public string Participante_Nome { get; private set; } = string.Empty;
        public int Lote { get; private set; } = 0;
        /// <summary>
        /// Holds the preview rows. Montar_Previa replaces the whole list, so edits made to an
        /// earlier preview are lost when it runs again.
        /// </summary>
        public List<Repeticao_Titulo_Item> Itens { get; private set; } = new List<Repeticao_Titulo_Item>();
        public Repeticao_Titulo_Opcoes Opcoes { get; private set; } = new Repeticao_Titulo_Opcoes();
        /// <summary>
        /// IDs_Gerados and Lote are set only after a successful commit.
        /// </summary>
        public List<int> IDs_Gerados { get; private set; } = new List<int>();

        public Repeticao_Titulo(clsSessao objSessao) : base(objSessao)
        {
        } // Repeticao_Titulo
        public Repeticao_Titulo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        } // Repeticao_Titulo
        public Repeticao_Titulo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        } // Repeticao_Titulo



        public Exception Carregar_Origem(string sPkey, eNatureza_Titulo Natureza)
        {
            Exception funcException = default;

            try
            {
                // An open connection is required because the title classes load through it.
                if (myConexao is null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new MensagemInformativa_Exception("Não há conexão aberta para carregar o título.");
                }

                this.Natureza = Natureza;
                // The origins and Origem_Pkey are cleared before loading, so after a failed load
                // Montar_Previa refuses to run.
                myOrigem_Pagar = null;
                myOrigem_Receber = null;
                Origem_Pkey = string.Empty;
                Itens = new List<Repeticao_Titulo_Item>();

                if (Natureza == eNatureza_Titulo.Pagar)
                {
                    myOrigem_Pagar = new clsTitulo_Pagar(mySessao, myConexao) { Pkey = sPkey };
                    if (!myOrigem_Pagar.Carregar())
                    {
                        return new MensagemInformativa_Exception("O título não foi localizado. Pode ter sido excluído por outro usuário.");
                    }

                    clsTitulo_Pagar objTitulo = myOrigem_Pagar;
                    Origem_ID = objTitulo.ID;
                    Origem_Documento = objTitulo.Documento;
                    Origem_Descricao = objTitulo.Descricao;
                    Origem_Parcela = objTitulo.Numero_Parcela;
                    Origem_Valor = objTitulo.Valor_Emissao;
                    Origem_Emissao = objTitulo.Data_Emissao;
                    Origem_Vencimento = objTitulo.Vencimento_Atual;
                    // A payable reaches its branch through the Filial object and its participant
                    // through Fornecedor, while a receivable uses Filial_ID and Cliente.
                    // Participante_ID holds whichever of the two applies.
                    Filial_ID = objTitulo.Filial?.ID ?? string.Empty;
                    Participante_ID = objTitulo.Fornecedor_ID;
                    Participante_Nome = objTitulo.Fornecedor?.Razao_Social ?? string.Empty;
                }
                else
                {
                    myOrigem_Receber = new clsTitulo_Receber(mySessao, myConexao) { Pkey = sPkey };
                    if (!myOrigem_Receber.Carregar())
                    {
                        return new MensagemInformativa_Exception("O título não foi localizado. Pode ter sido excluído por outro usuário.");
                    }

                    clsTitulo_Receber objTitulo = myOrigem_Receber;
                    Origem_ID = objTitulo.ID;
                    Origem_Documento = objTitulo.Documento;
                    Origem_Descricao = objTitulo.Descricao;
                    Origem_Parcela = objTitulo.Numero_Parcela;
                    Origem_Valor = objTitulo.Valor_Emissao;
                    Origem_Emissao = objTitulo.Data_Emissao;
                    Origem_Vencimento = objTitulo.Vencimento_Atual;
                    Filial_ID = objTitulo.Filial_ID;
                    Participante_ID = objTitulo.Cliente_ID;
                    Participante_Nome = objTitulo.Cliente?.Razao_Social ?? string.Empty;
                }

                if (Natureza == eNatureza_Titulo.Pagar)
                {
                    Titulo_Pagar_Cabecalho.Copiar_Para_Novo(myOrigem_Pagar, mySessao);
                }
                else
                {
                    Titulo_Receber_Cabecalho.Copiar_Para_Novo(myOrigem_Receber, mySessao);
                }

                // Origem_Pkey is set only after every step above has succeeded.
                Origem_Pkey = sPkey;
                // Options are reset on each load. The fixed emission date defaults to the origin
                // emission date, and the templates default to the origin texts, so a template
                // without tokens repeats the origin description and document word for word.
                Opcoes = new Repeticao_Titulo_Opcoes
                {
                    Data_Emissao_Fixa = Origem_Emissao.Date,
                    Modelo_Descricao = Origem_Descricao,
                    Modelo_Documento = Origem_Documento
                };
                Itens = new List<Repeticao_Titulo_Item>();
            }
            catch (Exception x)
            {
                funcException = x;
            }

            return funcException;
        } // Carregar_Origem



        public Exception Montar_Previa()
        {
            Exception funcException = default;

            try
            {
                if (string.IsNullOrWhiteSpace(Origem_Pkey))
                {
                    return new MensagemInformativa_Exception("Carregue o título de origem antes de montar a prévia.");
                }
                // The quantity must be from 1 to cntQuantidade_Maxima (120), and the interval must
                // be at least 1.
                if (Opcoes.Quantidade < 1 || Opcoes.Quantidade > Repeticao_Titulo_Opcoes.cntQuantidade_Maxima)
                {
                    return new MensagemInformativa_Exception(string.Format("Informe de 1 a {0} títulos para gerar.", Repeticao_Titulo_Opcoes.cntQuantidade_Maxima));
                }
                if (Opcoes.Intervalo < 1)
                {
                    return new MensagemInformativa_Exception("O intervalo precisa ser de pelo menos 1.");
                }
                if (Opcoes.Emissao_Fixa && Opcoes.Data_Emissao_Fixa == DateTime.MinValue)
                {
                    return new MensagemInformativa_Exception("Informe a data de emissão fixa.");
                }

                // Eh_Dia_Util stays null with Manter, and then Ajustar_Dia_Util returns dates
                // unchanged without any holiday query.
                Func<DateTime, bool> Eh_Dia_Util = null;
                if (Opcoes.Dia_Util != Datas_Repeticao.eDia_Util.Manter)
                {
                    // Holidays for the origin's branch are read once, for a window from 70 days
                    // before the origin due date to 70 days after the last repetition's shifted
                    // due date. Each date is then checked against this set in memory.
                    DateTime dDe = Origem_Vencimento.Date.AddDays(-70);
                    DateTime dAte = Datas_Repeticao.Deslocar(Origem_Vencimento.Date, Opcoes.Unidade, Opcoes.Intervalo * Opcoes.Quantidade).AddDays(70);
                    HashSet<DateTime> hFeriados = clsCalendario.Listar_Datas_Feriados(myConexao, Filial_ID, dDe, dAte);

                    Eh_Dia_Util = (DateTime d) => clsCalendario.Eh_Dia_Util(d, hFeriados);
                }

                List<Repeticao_Titulo_Item> listItens = new List<Repeticao_Titulo_Item>();
                // k starts at 1, so the origin itself is not repeated and item k falls k intervals
                // after it. With a monthly interval of 2 and a quantity of 3, the due dates are 2,
                // 4 and 6 months after the origin.
                for (int k = 1; k <= Opcoes.Quantidade; k++)
                {
                    // When Emissao_Fixa is set, every item gets the fixed date. Otherwise emission
                    // shifts by the same offset as the due date, with no fixed day and no
                    // business-day adjustment.
                    DateTime dEmissao = Datas_Repeticao.Emissao(Origem_Emissao, Opcoes.Emissao_Fixa, Opcoes.Data_Emissao_Fixa, Opcoes.Unidade, Opcoes.Intervalo, k);

                    // Sequential installments count on from the origin's number, so origin
                    // installment 3 gives 4, 5 and 6; otherwise every item keeps 3. Document and
                    // description are resolved against the emission date, not the due date, and
                    // then trimmed. The value is copied from the origin.
                    listItens.Add(new Repeticao_Titulo_Item
                    {
                        Sequencia = k,
                        Parcela = Opcoes.Parcela_Sequencial ? Origem_Parcela + k : Origem_Parcela,
                        Emissao = dEmissao,
                        Vencimento = Datas_Repeticao.Vencimento(Origem_Vencimento, Opcoes.Unidade, Opcoes.Intervalo, k, Opcoes.Dia_Fixo, Opcoes.Dia_Util, Eh_Dia_Util),
                        Documento = (Formula_Titulo.Resolver(Opcoes.Modelo_Documento, dEmissao)).Trim(),
                        Descricao = (Formula_Titulo.Resolver(Opcoes.Modelo_Descricao, dEmissao)).Trim(),
                        Valor = Origem_Valor
                    });
                }
                // Itens is replaced only after every item has been built, so an exception inside
                // the loop keeps the previous preview.
                Itens = listItens;

                // The result of the duplicate check becomes this method's result, and if that
                // check fails the new preview stays in Itens.
                funcException = Conferir_Existentes();
            }
            catch (Exception x)
            {
                funcException = x;
            }

            return funcException;
        } // Montar_Previa




        /// <summary>
        /// Aponta na prévia os títulos que já existem com mesmo documento, parcela e vencimento.
        /// </summary>
        public Exception Conferir_Existentes()
        {
            Exception funcException = default;

            try
            {
                // Warnings are cleared first, so an item that no longer matches loses its old
                // warning.
                Itens.ForEach(x => x.Aviso = string.Empty);

                if (Itens.Count == 0)
                {
                    return funcException;
                }

                Stored_Procedure objSP_Existentes = new Stored_Procedure("sp_Negocios_Repeticao_Titulo_Existentes");
                // The query is narrowed only by nature, participant and the span of due dates, and
                // the exact matching happens in memory below.
                objSP_Existentes.Adicionar_Parametro("@natureza", SqlDbType.Char, Natureza == eNatureza_Titulo.Receber ? "R" : "P");
                objSP_Existentes.Adicionar_Parametro("@participante", SqlDbType.Char, Participante_ID);
                objSP_Existentes.Adicionar_Parametro("@inicio", SqlDbType.DateTime, Itens.Min(x => x.Vencimento).Date);
                objSP_Existentes.Adicionar_Parametro("@fim", SqlDbType.DateTime, Itens.Max(x => x.Vencimento).Date);

                myConexao.Carregar_Stored_Procedure(objSP_Existentes, ConexaoSqlClient.eTipo_Retorno_SP.DataSet_Varias_Tabelas);

                foreach (DataRow row in objSP_Existentes.Retorno_DataSet.Tables[0].Rows)
                {
                    // A Parcela value that fails to parse becomes 0, so that row can only match
                    // items with installment 0.
                    int.TryParse(row["Parcela"].ToString().Trim(), out int iParcela);
                    string sDocumento = row["Documento"].ToString().Trim();
                    DateTime dVencimento = Convert.ToDateTime(row["Vencimento"]).Date;

                    // An item matches on due date, installment and document, with case ignored.
                    // The description is not compared.
                    foreach (Repeticao_Titulo_Item item in Itens.Where(x =>
                                             x.Vencimento.Date == dVencimento && x.Parcela == iParcela && string.Equals(x.Documento, sDocumento, StringComparison.OrdinalIgnoreCase)))
                    {
                        // The first matching row sets the warning, and later rows for the same
                        // item leave it unchanged.
                        if (string.IsNullOrEmpty(item.Aviso))
                        {
                            item.Aviso = string.Format("Já existe o título ID {0} com este documento, parcela e vencimento.", row["ID"]);
                        }
                    }
                }
            }
            catch (Exception x)
            {
                funcException = x;
            }

            return funcException;
        } // Conferir_Existentes



        public Exception Validar()
        {
            // Itens is empty after Carregar_Origem and until Montar_Previa assigns a preview.
            if (Itens.Count == 0)
            {
                return new MensagemInformativa_Exception("Monte a prévia antes de gerar os títulos.");
            }

            // Items are checked in order, and the first failure is returned with the item's
            // sequence number in front. Aviso is not checked, so duplicates flagged by
            // Conferir_Existentes can still be saved.
            foreach (Repeticao_Titulo_Item objItem in Itens)
            {
                string sIdentificacao = string.Format("Título {0} da prévia", objItem.Sequencia);

                if (objItem.Valor <= 0M)
                {
                    return new MensagemInformativa_Exception(sIdentificacao + ": o valor precisa ser maior que zero.");
                }
                // Vencimento and Valor have public setters, so the caller may have changed them
                // after the preview was built.
                if (objItem.Vencimento == DateTime.MinValue)
                {
                    return new MensagemInformativa_Exception(sIdentificacao + ": informe o vencimento.");
                }

                Exception val = Titulo_Validacoes.Validar_Datas(objItem.Emissao, objItem.Vencimento);
                if (val != null)
                {
                    return new MensagemInformativa_Exception(sIdentificacao + ": " + val.Message);
                }

                if (string.IsNullOrWhiteSpace(objItem.Documento))
                {
                    return new MensagemInformativa_Exception(sIdentificacao + ": o documento ficou vazio.");
                }
                // Lengths are checked after the formula has been resolved and trimmed. A template
                // with expanding tokens, such as @MMMM, can fit with "maio" and be too long with
                // "setembro".
                if (objItem.Documento.Length > cntTamanho_Documento)
                {
                    return new MensagemInformativa_Exception(string.Format("{0}: o documento \"{1}\" passou de {2} caracteres. Encurte o modelo do documento.", sIdentificacao, objItem.Documento, cntTamanho_Documento));
                }
                if (string.IsNullOrWhiteSpace(objItem.Descricao))
                {
                    return new MensagemInformativa_Exception(sIdentificacao + ": a descrição ficou vazia.");
                }
                if (objItem.Descricao.Length > cntTamanho_Descricao)
                {
                    return new MensagemInformativa_Exception(string.Format("{0}: a descrição passou de {1} caracteres. Encurte o modelo da descrição.", sIdentificacao, cntTamanho_Descricao));
                }
            }

            return null;
        } // Validar



        public Exception Gravar(string sFonte)
        {
            // Validation runs before the transaction begins, so an invalid preview writes nothing.
            Exception valida = Validar();
            if (valida != null)
            {
                return valida;
            }

            // This flag becomes true only once the transaction is open, so the catch rolls back
            // only a transaction that this call began.
            bool bTransacao = false;

            try
            {
                myConexao.Transacao_Begin();
                bTransacao = true;

                // The batch number is taken inside the transaction and is shared by every title of
                // this run.
                int lote = clsMovimento_Financeiro_Lote.Pegar_Proximo(myConexao);
                List<int> listIDs = new List<int>();

                foreach (Repeticao_Titulo_Item objItem in Itens)
                {
                    string sPkey_Novo = string.Empty;
                    int iID_Novo = 0;

                    if (Natureza == eNatureza_Titulo.Pagar)
                    {
                        // Each item gets a fresh copy of the origin header, and the preview values
                        // then overwrite emission, due date, installment, document, description
                        // and value. The time part of the due date is dropped because Vencimento
                        // may have been edited.
                        clsTitulo_Pagar objTitulo = Titulo_Pagar_Cabecalho.Copiar_Para_Novo(myOrigem_Pagar, mySessao);
                        objTitulo.Data_Emissao = objItem.Emissao;
                        objTitulo.Vencimento_Atual = objItem.Vencimento.Date;
                        objTitulo.Numero_Parcela = objItem.Parcela;
                        objTitulo.Documento = objItem.Documento;
                        objTitulo.Descricao = objItem.Descricao;
                        objTitulo.Valor_Emissao = objItem.Valor;
                        // The new title is given the connection that holds the open transaction
                        // before it is saved.
                        objTitulo.Conexao = myConexao;
                        objTitulo.Salvar();
                        sPkey_Novo = objTitulo.Pkey;
                        iID_Novo = objTitulo.ID;
                    }
                    else
                    {
                        clsTitulo_Receber objTitulo = Titulo_Receber_Cabecalho.Copiar_Para_Novo(myOrigem_Receber, mySessao);
                        objTitulo.Data_Emissao = objItem.Emissao;
                        objTitulo.Vencimento_Atual = objItem.Vencimento.Date;
                        objTitulo.Numero_Parcela = objItem.Parcela;
                        objTitulo.Documento = objItem.Documento;
                        objTitulo.Descricao = objItem.Descricao;
                        objTitulo.Valor_Emissao = objItem.Valor;
                        objTitulo.Conexao = myConexao;
                        objTitulo.Salvar();
                        sPkey_Novo = objTitulo.Pkey;
                        iID_Novo = objTitulo.ID;
                    }

                    // Right after saving, the new title is tagged with the batch number through
                    // its Pkey.
                    Stored_Procedure objSP_Lote = new Stored_Procedure("sp_Negocios_Repeticao_Titulo_Marcar_Lote");
                    objSP_Lote.Adicionar_Parametro("@natureza", SqlDbType.Char, Natureza == eNatureza_Titulo.Receber ? "R" : "P");
                    objSP_Lote.Adicionar_Parametro("@pkey", SqlDbType.Char, sPkey_Novo);
                    objSP_Lote.Adicionar_Parametro("@lote", SqlDbType.Int, lote);
                    myConexao.Executar_Stored_Procedure(objSP_Lote);

                    listIDs.Add(iID_Novo);
                }

                // One event covers the whole batch and is logged against the origin title before
                // the commit. Its details hold the generated IDs, the interval and the span of due
                // dates.
                GlobalUtil.Seguranca.Registrar_Evento(
                    myConexao,
                    Natureza == eNatureza_Titulo.Receber ? eEventos.Financeiro_Titulo_Receber_Repetido : eEventos.Financeiro_Titulo_Pagar_Repetido,
                    sFonte,
                    Origem_Documento,
                    Origem_Pkey,
                    string.Format("{0} títulos gerados no lote {1} a partir do título {2} ({3})", listIDs.Count, lote, Origem_ID, Origem_Documento),
                    null,
                    new KeyValuePair<string, string>[]
                    {
                        new KeyValuePair<string, string>("Lote", lote.ToString()),
                        new KeyValuePair<string, string>("Titulo_Origem_ID", Origem_ID.ToString()),
                        new KeyValuePair<string, string>("Documento_Origem", Origem_Documento),
                        new KeyValuePair<string, string>(Natureza == eNatureza_Titulo.Receber ? "Cliente" : "Fornecedor", Participante_ID + " - " + Participante_Nome),
                        new KeyValuePair<string, string>("Quantidade", listIDs.Count.ToString()),
                        new KeyValuePair<string, string>("Intervalo", _Descrever_Intervalo()),
                        new KeyValuePair<string, string>("Primeiro_Vencimento", Itens.Min(x => x.Vencimento).ToString("dd/MM/yyyy")),
                        new KeyValuePair<string, string>("Ultimo_Vencimento", Itens.Max(x => x.Vencimento).ToString("dd/MM/yyyy")),
                        new KeyValuePair<string, string>("Titulos_Gerados", string.Join(",", listIDs))
                    }
                );

                // bTransacao is cleared right after the commit, so the catch does not try to roll
                // back work that is already committed. Lote and IDs_Gerados change only after this
                // point.
                myConexao.Transacao_Commit(false);
                bTransacao = false;

                Lote = lote;
                IDs_Gerados = listIDs;

                return null;
            }
            catch (Exception x)
            {
                // The rollback runs only if this call began the transaction and the connection is
                // still open. The exception is returned, not thrown.
                if (bTransacao && myConexao is not null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myConexao.Transacao_Rollback();
                }

                return x;
            }
        } // Gravar



        /// <summary>
        /// Builds the interval text for the event, using the singular for 1: an interval of 3 in
        /// months gives "a cada 3 meses".
        /// </summary>
        private string _Descrever_Intervalo()
        {
            int iIntervalo = Opcoes.Intervalo;

            switch (Opcoes.Unidade)
            {
                case Datas_Repeticao.eUnidade.Semana:
                    return string.Format("a cada {0} {1}", iIntervalo, iIntervalo == 1 ? "semana" : "semanas");

                case Datas_Repeticao.eUnidade.Dia:
                    return string.Format("a cada {0} {1}", iIntervalo, iIntervalo == 1 ? "dia" : "dias");

                case Datas_Repeticao.eUnidade.Ano:
                    return string.Format("a cada {0} {1}", iIntervalo, iIntervalo == 1 ? "ano" : "anos");

                default:
                    return string.Format("a cada {0} {1}", iIntervalo, iIntervalo == 1 ? "mês" : "meses");
            }
        } // _Descrever_Intervalo
    } // Repeticao_Titulo




    /// <summary>
    /// One row of the preview. Vencimento and Valor can be set publicly so the preview can be
    /// edited, while the other values come from Montar_Previa and Aviso comes from
    /// Conferir_Existentes.
    /// </summary>
    public class Repeticao_Titulo_Item
    {
        public int Sequencia { get; internal set; } = 0;
        public int Parcela { get; internal set; } = 0;
        public DateTime Emissao { get; internal set; } = DateTime.MinValue;
        public DateTime Vencimento { get; set; } = DateTime.MinValue;
        public decimal Valor { get; set; } = 0M;
        public string Documento { get; internal set; } = string.Empty;
        public string Descricao { get; internal set; } = string.Empty;
        public string Aviso { get; internal set; } = string.Empty;
    } // Repeticao_Titulo_Item




    /// <summary>
    /// Holds the repetition settings that Montar_Previa reads. Carregar_Origem replaces this
    /// instance on each load.
    /// </summary>
    public class Repeticao_Titulo_Opcoes
    {
        public const int cntQuantidade_Maxima = 120;

        public Datas_Repeticao.eUnidade Unidade { get; set; } = Datas_Repeticao.eUnidade.Mes;
        public int Quantidade { get; set; } = 1;
        public int Intervalo { get; set; } = 1;
        /// <summary>
        /// A value of 0 or less keeps the day produced by the shift. A positive value fixes the day
        /// of the month for the monthly and yearly units, clamped to the length of the month.
        /// </summary>
        public int Dia_Fixo { get; set; } = 0;
        public Datas_Repeticao.eDia_Util Dia_Util { get; set; } = Datas_Repeticao.eDia_Util.Manter;
        public bool Emissao_Fixa { get; set; } = false;
        /// <summary>
        /// This date is used only when Emissao_Fixa is set, and if it is then still MinValue,
        /// Montar_Previa refuses to build the preview.
        /// </summary>
        public DateTime Data_Emissao_Fixa { get; set; } = DateTime.MinValue;
        /// <summary>
        /// When this is false, every copy keeps the origin's installment number.
        /// </summary>
        public bool Parcela_Sequencial { get; set; } = false;
        public string Modelo_Descricao { get; set; } = string.Empty;
        public string Modelo_Documento { get; set; } = string.Empty;
    } // Repeticao_Titulo_Opcoes
} // BriveVan.Negocios.Financeiro.Titulo_Repeticao
