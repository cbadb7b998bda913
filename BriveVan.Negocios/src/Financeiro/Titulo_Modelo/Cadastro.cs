/*
 * Creates, edits and deletes single title templates, and generates payable and receivable titles
 * in bulk from a chosen set of templates over a window of months. The static class wraps each
 * template operation and returns any failure as an Exception instead of throwing it.
 * Geracao_Modelos is stateful and its calls have a set order: Carregar stores the templates and
 * the issuing movement, Montar_Previa builds one item per template per month and then flags
 * duplicates through Conferir_Existentes, and Gravar validates the items and saves them in one
 * transaction. Gravar saves exactly the preview items and resolves nothing again.
 */
using CALTARIX;
using static BriveVan.Global.GlobalUtil;
using BriveVan.Negocios.Financeiro.Titulo_Repeticao;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BriveVan.Global;

namespace BriveVan.Negocios.Financeiro.Titulo_Modelo
{
    /// <summary>
    /// Cadastro (CRUD) do modelo de título.
    /// </summary>
    public static class Cadastro_Modelo_Titulo
    {
        /// <summary>
        /// Carrega o modelo pela Pkey para edição; preenche também fornecedor/cliente
        /// padrão, quando houver.
        /// </summary>
        public static Exception Carregar(ConexaoSqlClient objConexao, clsSessao objSessao, string sPkey, out clsTitulo_Modelo objModelo, out clsFornecedor objFornecedor, out clsCliente objCliente)
        {
            // The outputs are cleared before anything else, so on any failure the caller gets
            // nulls and never a partly loaded template.
            objModelo = null;
            objFornecedor = null;
            objCliente = null;

            try
            {
                clsTitulo_Modelo objCarregado = new clsTitulo_Modelo(objSessao, objConexao) { Pkey = sPkey };

                // A false result from the template's own load becomes an informational message,
                // not a thrown error, so the screen can show it and ask for a refresh.
                if (!objCarregado.Carregar())
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O modelo não foi localizado. Pode ter sido excluído por outro usuário. Atualize a lista.");
                }

                // A default supplier that is blank or no longer loads leaves objFornecedor null
                // without an error; the template still opens for editing.
                if (!string.IsNullOrWhiteSpace(objCarregado.Fornecedor_ID))
                {
                    clsFornecedor objItem = new clsFornecedor(objSessao, objConexao) { ID = objCarregado.Fornecedor_ID };
                    if (objItem.Carregar())
                    {
                        objFornecedor = objItem;
                    }
                }

                // Same rule as the supplier: a client that is missing or fails to load is left
                // null and the load goes on.
                if (!string.IsNullOrWhiteSpace(objCarregado.Cliente_ID))
                {
                    clsCliente objItem = new clsCliente(objSessao, objConexao) { ID = objCarregado.Cliente_ID };
                    if (objItem.Carregar())
                    {
                        objCliente = objItem;
                    }
                }

                // Each cost-centre in the template's split is loaded so the editor can show more
                // than the bare ID; a failure here throws and reaches the catch.
                foreach (clsCentro_Custo_Receita_Rateio item in objCarregado.Centros_Custo_Rateio)
                {
                    item.Centro_Custo_Receita.Carregar();
                }

                // Assigned only after every step above has succeeded, which keeps the out
                // parameter null on every error path.
                objModelo = objCarregado;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Grava o cadastro do modelo (inclusão e alteração têm a mesma instrução).
        /// </summary>
        public static Exception Gravar(ConexaoSqlClient objConexao, clsTitulo_Modelo objModelo)
        {
            // Validation runs before the connection check, so an invalid template reports its own
            // error even when no connection is open.
            Exception ex = Modelo_Titulo.Validar(objModelo);
            if (ex != null)
            {
                return ex;
            }

            try
            {
                if (objConexao == null || objConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não há conexão aberta para gravar o modelo.");
                }

                // The template is saved on the caller's connection, which makes the save part of
                // any transaction the caller has open on it.
                objModelo.Conexao = objConexao;
                objModelo.Salvar();
                return null;
            }
            catch (Exception ex1)
            {
                return ex1;
            }
        }

        /// <summary>
        /// Exclui o cadastro do modelo.
        /// </summary>
        public static Exception Excluir(ConexaoSqlClient objConexao, clsSessao objSessao, string sPkey)
        {
            try
            {
                // A blank key is rejected before any database work, so nothing is deleted on an
                // empty selection.
                if (string.IsNullOrWhiteSpace(sPkey))
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Escolha o modelo a excluir.");
                }

                // The template object exists only to carry the key into Excluir; nothing is loaded
                // first, so a key that is already gone reaches the delete as it is.
                new clsTitulo_Modelo(objSessao, objConexao) { Pkey = sPkey }.Excluir();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
    }

    /// <summary>
    /// Geração em lote dos títulos de uma seleção de modelos para uma janela de meses.
    /// Guarda a seleção, a janela e os itens da previa; o lote roda numa unica
    /// transação — todos os modelos em todos os meses ou nenhum.
    /// </summary>
    public class Geracao_Modelos : ClasseBaseConexao
    {
        /// <summary>
        /// Meses da janela e o teto de seguranca do lote.
        /// </summary>
        public const int cntMeses_Maximo = 60;
        /// <summary>
        /// Caps models × months for one batch; with 60 months as the largest window, 34 models
        /// already reach 2040 titles and are rejected in Montar_Previa.
        /// </summary>
        public const int cntTitulos_Maximo = 2000;

        /// <summary>
        /// Lote gravado, exposto para o aviso na tela. 0 antes da gravação.
        /// Os IDs dos títulos gerados ficam guardados para a tela buscar cada um.
        /// </summary>
        public int Lote { get; private set; } = 0;
        /// <summary>
        /// Filled only after a successful commit; a failed Gravar leaves the lists that were there
        /// before.
        /// </summary>
        public List<int> IDs_Pagar { get; private set; } = new List<int>();
        public List<int> IDs_Receber { get; private set; } = new List<int>();

        /// <summary>
        /// Modelos escolhidos (Pkey marcado na tela), uma vez só preservando
        /// a ordem da lista da tela.
        /// </summary>
        public List<clsTitulo_Modelo> Modelos { get; private set; } = new List<clsTitulo_Modelo>();

        /// <summary>
        /// Primeiro mês do período e quantos meses a partir dele. O mês inicial
        /// padrao é o mês seguinte ao do servidor.
        /// </summary>
        public DateTime Mes_Inicial { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Reset to 1 by Carregar; Montar_Previa accepts 1 through cntMeses_Maximo.
        /// </summary>
        public int Meses { get; set; } = 1;

        /// <summary>
        /// Previa da geração: um título por modelo por mês, já com os valores
        /// resolvidos e o aviso de documento/vencimento de quem já existe. É o que o
        /// lote grava, sem resolver nada de novo no meio do caminho.
        /// </summary>
        public List<Geracao_Modelos_Item> Itens { get; private set; } = new List<Geracao_Modelos_Item>();

        /// <summary>
        /// Nome de exibição do fornecedor/cliente de cada modelo (código +
        /// razão ou fantasia), montado no carregar para a previa.
        /// </summary>
        private Dictionary<string, string> myPartes = new Dictionary<string, string>();

        /// <summary>
        /// Identificador do movimento financeiro de emissao: os títulos nascem desse movimento.
        /// </summary>
        private string myMovimento_Emissao_ID = string.Empty;

        /// <summary>
        /// The three constructors differ only in how the base class gets its connection: none, a
        /// connection string, or an open connection to share.
        /// </summary>
        public Geracao_Modelos(clsSessao objSessao) : base(objSessao) { }

        public Geracao_Modelos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Geracao_Modelos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Guarda os modelos marcados na tela e resolve o movimento de emissao
        /// deles (o mesmo para todos — sem ele os títulos não gravam).
        /// </summary>
        public Exception Carregar(List<string> listModelos_Pkey)
        {
            try
            {
                // Needs an already open connection, because the stored procedure and the template
                // loads below all run on myConexao.
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não há conexão aberta para carregar os modelos.");
                }

                if (listModelos_Pkey == null || listModelos_Pkey.Count == 0)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Marque ao menos um modelo para gerar os títulos.");
                }

                // The issuing movement comes from the first column of the first row; no rows or a
                // DBNull leave it empty, and the check below stops the load.
                CALTARIX.Stored_Procedure spParam = new CALTARIX.Stored_Procedure("sp_Negocios_Geracao_Modelos_Movimento_Emissao");
                myConexao.Carregar_Stored_Procedure(spParam);
                myMovimento_Emissao_ID = (spParam.Retorno_DataSet.Tables[0].Rows.Count == 0 || spParam.Retorno_DataSet.Tables[0].Rows[0][0] == DBNull.Value) ? string.Empty : spParam.Retorno_DataSet.Tables[0].Rows[0][0].ToString();

                if (myMovimento_Emissao_ID.Length == 0)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não há movimento financeiro de emissão cadastrado. Confira o cadastro de movimentos financeiros.");
                }

                // Models and names are rebuilt from scratch, so calling Carregar again replaces
                // the earlier selection instead of adding to it.
                Modelos = new List<clsTitulo_Modelo>();
                myPartes = new Dictionary<string, string>();

                // Distinct keeps the first occurrence of each key, so a key marked twice gives one
                // model and the screen order is kept.
                foreach (string sPkey in listModelos_Pkey.Distinct())
                {
                    clsTitulo_Modelo objModelo = new clsTitulo_Modelo(mySessao, myConexao) { Pkey = sPkey };

                    // A single missing template fails the whole load, and the partly filled
                    // Modelos is left as it stands when the error is returned.
                    if (!objModelo.Carregar())
                    {
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("Um dos modelos marcados não foi localizado. Pode ter sido excluído por outro usuário. Atualize a lista.");
                    }

                    Modelos.Add(objModelo);
                    // Keyed by Pkey so the preview and its sort can look up the display name
                    // without querying the partner again.
                    myPartes[objModelo.Pkey] = _Nome_Parte(objModelo);
                }

                DateTime dHoje = myConexao.Pegar_Data_Servidor().Date;
                // Defaults to the first day of the month after the server date; on a server date
                // in December, AddMonths rolls over to January of the next year.
                Mes_Inicial = new DateTime(dHoje.Year, dHoje.Month, 1).AddMonths(1);
                Meses = 1;
                // The old preview, batch number and ID lists are reset so nothing from an earlier
                // selection can be saved or shown with the new one.
                Itens = new List<Geracao_Modelos_Item>();
                Lote = 0;
                IDs_Pagar = new List<int>();
                IDs_Receber = new List<int>();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Nome de exibição do fornecedor/cliente do modelo (código + razão/fantasia).
        /// Se o cadastro saiu, devolve o código que ficou no modelo.
        /// </summary>
        private string _Nome_Parte(clsTitulo_Modelo objModelo)
        {
            // Only "P" is treated as payable and looks up a supplier; any other nature value falls
            // through to the client branch.
            if (objModelo.Natureza == "P")
            {
                clsFornecedor objFornecedor = new clsFornecedor(mySessao, myConexao) { ID = objModelo.Fornecedor_ID };
                // A blank ID or a supplier that fails to load returns the raw ID kept on the
                // template, which may itself be blank.
                if (string.IsNullOrWhiteSpace(objModelo.Fornecedor_ID) || !objFornecedor.Carregar())
                {
                    return objModelo.Fornecedor_ID;
                }

                // The trade name wins when it is not blank, otherwise the legal name is used; for
                // example code "  12 " with trade name "Loja" gives "12 - Loja".
                return objFornecedor.Codigo.Trim() + " - " + (string.IsNullOrWhiteSpace(objFornecedor.Fantasia) ? objFornecedor.Razao_Social : objFornecedor.Fantasia).Trim();
            }

            clsCliente objCliente = new clsCliente(mySessao, myConexao) { ID = objModelo.Cliente_ID };
            if (string.IsNullOrWhiteSpace(objModelo.Cliente_ID) || !objCliente.Carregar())
            {
                return objModelo.Cliente_ID;
            }

            // Same rule as for suppliers: code, a dash, then the trade name or, when it is blank,
            // the legal name, both trimmed.
            return objCliente.Codigo.Trim() + " - " + (string.IsNullOrWhiteSpace(objCliente.Fantasia) ? objCliente.Razao_Social : objCliente.Fantasia).Trim();
        }

        /// <summary>
        /// Monta a previa da geração: um item para cada (modelo × mês) da janela.
        /// O vencimento considera os feriados do calendário da filial. Valor, documento
        /// e descrição são os do modelo no momento desta chamada, fórmulas resolvidas
        /// pela emissão de cada mês.
        /// </summary>
        public Exception Montar_Previa()
        {
            try
            {
                // Guards the required call order: Carregar must have filled Modelos before a
                // preview can be built.
                if (Modelos.Count == 0)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Carregue os modelos antes de montar a prévia.");
                }

                if (Mes_Inicial == DateTime.MinValue)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Informe o mês inicial.");
                }

                if (Meses < 1 || Meses > cntMeses_Maximo)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("Informe de 1 a {0} meses.", cntMeses_Maximo));
                }

                // Checked before any query runs; for example 25 models over 24 months gives 600
                // titles and passes, while 50 models over 48 months gives 2400 and is rejected.
                if (Modelos.Count * Meses > cntTitulos_Maximo)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("A geração passaria de {0} títulos ({1} modelos em {2} meses). Gere em partes.", cntTitulos_Maximo, Modelos.Count, Meses));
                }

                // The window is normalised to whole months: a start in March with Meses = 3 gives
                // dInicio on the 1st of March and dFim on the last day of May.
                DateTime dInicio = new DateTime(Mes_Inicial.Year, Mes_Inicial.Month, 1);
                DateTime dFim = dInicio.AddMonths(Meses).AddDays(-1);

                // Holiday lists are cached per branch so each branch's calendar is queried once
                // per preview, however many templates share that branch.
                Dictionary<string, Func<DateTime, bool>> dicDia_Util = new Dictionary<string, Func<DateTime, bool>>();
                Func<string, Func<DateTime, bool>> funcDia_Util = (string sFilial) =>
                {
                    if (!dicDia_Util.TryGetValue(sFilial, out var fDia_Util))
                    {
                        // The holiday range runs 15 days past dFim so that a due date moved beyond
                        // the last month of the window is still checked against holidays.
                        HashSet<DateTime> hFeriados = clsCalendario.Listar_Datas_Feriados(myConexao, sFilial, dInicio, dFim.AddDays(15d));
                        fDia_Util = d => clsCalendario.Eh_Dia_Util(d, hFeriados);
                        dicDia_Util.Add(sFilial, fDia_Util);
                    }

                    return fDia_Util;
                };

                List<Geracao_Modelos_Item> listItens = new List<Geracao_Modelos_Item>();

                // Sorts by nature, then partner display name, then description, so all months of
                // one template stay together in the preview and in the save order.
                foreach (clsTitulo_Modelo objModelo in Modelos.OrderBy(x => x.Natureza).ThenBy(x => myPartes[x.Pkey]).ThenBy(x => x.Descricao))
                {
                    Func<DateTime, bool> funcDUtil = funcDia_Util(objModelo.Filial_ID);

                    for (int iMes = 0; iMes < Meses; iMes++)
                    {
                        // Month offsets come from dInicio, which is always a first day, so
                        // AddMonths never has to clamp a day that does not exist in a shorter
                        // month.
                        DateTime dMes = dInicio.AddMonths(iMes);
                        // Issue date comes from the template's issue day inside this month; the
                        // formulas for document and description below are resolved against this
                        // date, not the due date.
                        DateTime dEmissao = Modelo_Titulo.Emissao(dMes, objModelo.Emissao_Dia);

                        // Each item stores the template's value, document, description and due
                        // date as they are at this moment; a change to the template afterwards
                        // needs a new preview.
                        listItens.Add(new Geracao_Modelos_Item
                        {
                            Modelo = objModelo,
                            Natureza = objModelo.Natureza == "P" ? "A Pagar" : "A Receber",
                            Parte = myPartes[objModelo.Pkey],
                            Mes = dMes.ToString("MM/yyyy"),
                            Emissao = dEmissao,
                            Vencimento = Modelo_Titulo.Vencimento(dMes, objModelo.Vencimento_Tipo, objModelo.Vencimento_Dia, objModelo.Vencimento_Prorrogar, funcDUtil),
                            Documento = Formula_Titulo.Resolver(objModelo.Documento, dEmissao).Trim(),
                            Descricao = Formula_Titulo.Resolver(objModelo.Descricao, dEmissao).Trim(),
                            Valor = objModelo.Valor
                        });
                    }
                }

                // The finished list replaces Itens in one assignment, so a failure inside the loop
                // leaves the previous preview untouched.
                Itens = listItens;
                // The duplicate check runs at once and its result becomes the result of this call,
                // so a query error shows up here even though the items are already built.
                return Conferir_Existentes();
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Aviso nos itens que batem com títulos já existentes: um SELECT só por
        /// natureza e participante, cobrindo as datas dos itens inteiros, casado em
        /// memória por documento e vencimento.
        /// </summary>
        public Exception Conferir_Existentes()
        {
            try
            {
                // Warnings are cleared first, so running the check again after a change never
                // leaves a stale warning on an item.
                foreach (Geracao_Modelos_Item objItem in Itens)
                {
                    objItem.Aviso = string.Empty;
                }

                // Items with no due date or no participant are skipped; the others are grouped by
                // nature letter joined with the participant ID, and each group gets one query.
                foreach (var grupo in Itens.Where(x => x.Vencimento != DateTime.MinValue && x.Participante_ID.Length > 0).GroupBy(x => (x.Pagar ? "P" : "R") + x.Participante_ID))
                {
                    List<Geracao_Modelos_Item> listDoGrupo = grupo.ToList();

                    CALTARIX.Stored_Procedure spParam = new CALTARIX.Stored_Procedure("sp_Negocios_Repeticao_Titulo_Existentes");
                    spParam.Adicionar_Parametro("@natureza", SqlDbType.Char, listDoGrupo[0].Pagar ? "P" : "R", false);
                    spParam.Adicionar_Parametro("@participante", SqlDbType.Char, listDoGrupo[0].Participante_ID, false);
                    // The range runs from the earliest to the latest due date in the group, which
                    // covers every item while sending a single query per partner.
                    spParam.Adicionar_Parametro("@inicio", SqlDbType.DateTime, listDoGrupo.Min(x => x.Vencimento).Date, false);
                    spParam.Adicionar_Parametro("@fim", SqlDbType.DateTime, listDoGrupo.Max(x => x.Vencimento).Date, false);
                    myConexao.Carregar_Stored_Procedure(spParam, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                    foreach (DataRow rowAchado in spParam.Retorno_DataSet.Tables[0].Rows)
                    {
                        string sDocumento = rowAchado["Documento"].ToString().Trim();
                        // A parcel number that does not parse stays 0 and is skipped by the check
                        // below, the same as any parcel other than 1.
                        int.TryParse(rowAchado["Parcela"].ToString().Trim(), out int iParcela);
                        DateTime dVencimento = Convert.ToDateTime(rowAchado["Vencimento"]).Date;

                        // O aviso só considera a primeira parcela.
                        if (iParcela != 1)
                        {
                            continue;
                        }

                        // A match needs the same due date and the same document, compared without
                        // regard to case; "nf-10" matches "NF-10" on the same day.
                        foreach (Geracao_Modelos_Item objItem in listDoGrupo.Where(x => x.Vencimento.Date == dVencimento && string.Equals(x.Documento, sDocumento, StringComparison.OrdinalIgnoreCase)))
                        {
                            // Only the first existing title found is named; later matches for the
                            // same item leave the warning as it is.
                            if (string.IsNullOrEmpty(objItem.Aviso))
                            {
                                objItem.Aviso = string.Format("Já existe o título ID {0} com este documento e vencimento.", rowAchado["ID"]);
                            }
                        }
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Confere a previa antes de gravar: cada título precisa de valor, vencimento
        /// e tamanho de documento dentro do que o banco aceita.
        /// </summary>
        public Exception Validar()
        {
            // Guards the call order: Gravar cannot save without a preview built by Montar_Previa.
            if (Itens.Count == 0)
            {
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Monte a prévia antes de gerar os títulos.");
            }

            // Stops at the first failing item and returns only that one error, prefixed with the
            // partner name and month so the user can find the row.
            foreach (Geracao_Modelos_Item objItem in Itens)
            {
                string sOnde = objItem.Parte + ", " + objItem.Mes;

                // Zero and negative values are both rejected; the value comes straight from the
                // template, so changing the template and building a new preview is the remedy.
                if (objItem.Valor <= 0)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(sOnde + ": o valor precisa ser maior que zero.");
                }

                if (objItem.Vencimento == DateTime.MinValue)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(sOnde + ": informe o vencimento.");
                }

                // Issue and due dates are checked by the shared title validation, and its message
                // is kept but placed after the item prefix.
                Exception exDatas = Titulo_Validacoes.Validar_Datas(objItem.Emissao, objItem.Vencimento);
                if (exDatas != null)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(sOnde + ": " + exDatas.Message);
                }

                if (string.IsNullOrWhiteSpace(objItem.Documento))
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(sOnde + ": o documento ficou vazio.");
                }

                // Length is checked after the formulas were resolved, since a formula can make the
                // document longer than the text stored on the template.
                if (objItem.Documento.Length > 20)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("{0}: o documento \"{1}\" passou de {2} caracteres. Encurte o documento do modelo.", sOnde, objItem.Documento, 20));
                }

                if (string.IsNullOrWhiteSpace(objItem.Descricao))
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(sOnde + ": a descrição ficou vazia.");
                }

                // The description has the same post-resolution check, with a 120-character limit.
                if (objItem.Descricao.Length > 120)
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("{0}: a descrição passou de {1} caracteres. Encurte a descrição do modelo.", sOnde, 120));
                }
            }

            return null;
        }

        /// <summary>
        /// Grava todos os títulos dos itens da previa numa única transação — os modelos
        /// de todos os meses ou nenhum: um erro num título derruba o lote inteiro.
        /// </summary>
        public Exception Gravar(string sFonte)
        {
            // Validation runs before the transaction, so an invalid preview never opens one or
            // takes a batch number.
            Exception ex = Validar();
            if (ex != null)
            {
                return ex;
            }

            // Tracks whether a transaction is open so the catch rolls back only work that was
            // really started.
            bool bTransacao = false;

            try
            {
                myConexao.Transacao_Begin();
                bTransacao = true;

                // The batch number is taken inside the transaction, so a rollback also undoes that
                // step along with the titles.
                int iLote = clsMovimento_Financeiro_Lote.Pegar_Proximo(myConexao);
                List<int> listIDs_Pagar = new List<int>();
                List<int> listIDs_Receber = new List<int>();
                string sPkey_Pagar = string.Empty;
                string sPkey_Receber = string.Empty;

                // Titles are saved in preview order; the first key saved for each nature is kept
                // to identify that event.
                foreach (Geracao_Modelos_Item objItem in Itens)
                {
                    string sPkey;

                    if (objItem.Pagar)
                    {
                        clsTitulo_Pagar objPagar = _Titulo_Pagar(objItem);
                        objPagar.Conexao = myConexao;
                        objPagar.Salvar();

                        sPkey = objPagar.Pkey;
                        if (listIDs_Pagar.Count == 0)
                        {
                            sPkey_Pagar = sPkey;
                        }
                        listIDs_Pagar.Add(objPagar.ID);
                    }
                    else
                    {
                        clsTitulo_Receber objReceber = _Titulo_Receber(objItem);
                        objReceber.Conexao = myConexao;
                        objReceber.Salvar();

                        sPkey = objReceber.Pkey;
                        if (listIDs_Receber.Count == 0)
                        {
                            sPkey_Receber = sPkey;
                        }
                        listIDs_Receber.Add(objReceber.ID);
                    }

                    // Each title is stamped with the batch number right after its own save, inside
                    // the same transaction, so no title can stay without its batch.
                    CALTARIX.Stored_Procedure spParam = new CALTARIX.Stored_Procedure("sp_Negocios_Repeticao_Titulo_Marcar_Lote");
                    spParam.Adicionar_Parametro("@natureza", SqlDbType.Char, objItem.Pagar ? "P" : "R", false);
                    spParam.Adicionar_Parametro("@pkey", SqlDbType.Char, sPkey, false);
                    spParam.Adicionar_Parametro("@lote", SqlDbType.Int, iLote, false);
                    myConexao.Executar_Stored_Procedure(spParam);
                }

                // One event per nature and only for a nature that produced titles, so a batch of
                // only payables logs no receivable event.
                if (listIDs_Pagar.Count > 0)
                {
                    _Registrar_Evento(eEventos.Financeiro_Titulo_Pagar_Gerado_Modelo, sFonte, sPkey_Pagar, iLote, listIDs_Pagar, true);
                }

                if (listIDs_Receber.Count > 0)
                {
                    _Registrar_Evento(eEventos.Financeiro_Titulo_Receber_Gerado_Modelo, sFonte, sPkey_Receber, iLote, listIDs_Receber, false);
                }

                // State becomes visible only after the commit; before it, Lote stays 0 or its
                // older value and the ID lists stay as they were.
                myConexao.Transacao_Commit(false);
                bTransacao = false;
                Lote = iLote;
                IDs_Pagar = listIDs_Pagar;
                IDs_Receber = listIDs_Receber;
                return null;
            }
            catch (Exception ex1)
            {
                // Rollback is tried only while the transaction is open and the connection is still
                // open; otherwise the error is just returned.
                if (bTransacao && myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myConexao.Transacao_Rollback();
                }

                return ex1;
            }
        }

        /// <summary>
        /// Evento da geração do lote com total de títulos, modelos e o período —
        /// dentro da mesma transação.
        /// </summary>
        private void _Registrar_Evento(eEventos objEvento, string sFonte, string sPrimeira_Pkey, int iLote, List<int> listIDs, bool bPagar)
        {
            // Picks the preview items of this nature; Gravar calls this only when at least one
            // title of that nature was saved, so the list is never empty at index 0.
            List<Geracao_Modelos_Item> listDoEvento = Itens.Where(x => x.Pagar == bPagar).ToList();

            // The first item's document and the first saved key identify the event; the summary
            // counts distinct templates, so a template over 12 months counts once while adding 12
            // titles.
            GlobalUtil.Seguranca.Registrar_Evento(myConexao, objEvento, sFonte, listDoEvento[0].Documento, sPrimeira_Pkey,
                string.Format("{0} títulos gerados por {1} modelo(s) no lote {2}", listIDs.Count, listDoEvento.Select(x => x.Modelo.Pkey).Distinct().Count(), iLote),
                (List<clsRestricoes_Item>)null,
                new KeyValuePair<string, string>("Lote", iLote.ToString()),
                new KeyValuePair<string, string>("Mes_Inicial", Mes_Inicial.ToString("MM/yyyy")),
                new KeyValuePair<string, string>("Meses", Meses.ToString()),
                new KeyValuePair<string, string>("Modelos", listDoEvento.Select(x => x.Modelo.Pkey).Distinct().Count().ToString()),
                new KeyValuePair<string, string>("Quantidade", listIDs.Count.ToString()),
                new KeyValuePair<string, string>("Total", listDoEvento.Sum(x => x.Valor).ToString("N2")),
                new KeyValuePair<string, string>("Titulos_Gerados", string.Join(",", listIDs)));
        }

        /// <summary>
        /// Titulo a pagar do item da previa (o vencimento do item ja e o valido).
        /// </summary>
        private clsTitulo_Pagar _Titulo_Pagar(Geracao_Modelos_Item objItem)
        {
            // Only IDs are copied into the related objects; optional banks, wallet and payment
            // type stay null when the template leaves them blank.
            clsTitulo_Modelo objModelo = objItem.Modelo;

            // The issuing movement resolved in Carregar goes on every title, which is why Carregar
            // stops when it is missing.
            clsTitulo_Pagar objTitulo = new clsTitulo_Pagar(mySessao)
            {
                Filial = new clsFilial(mySessao, myConexao) { ID = objModelo.Filial_ID },
                Fornecedor = new clsFornecedor(mySessao, myConexao) { ID = objModelo.Fornecedor_ID },
                Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(mySessao, myConexao) { ID = myMovimento_Emissao_ID },
                Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao) { ID = objModelo.Conta_Fluxo_Caixa_ID },
                Banco_Portador = string.IsNullOrWhiteSpace(objModelo.Banco_Portador_ID) ? null : new clsBanco(mySessao) { ID = objModelo.Banco_Portador_ID },
                Banco_de_Baixa = string.IsNullOrWhiteSpace(objModelo.Banco_Baixa_ID) ? null : new clsBanco(mySessao) { ID = objModelo.Banco_Baixa_ID },
                Carteira = string.IsNullOrWhiteSpace(objModelo.Carteira_ID) ? null : new clsCarteira_Titulo(mySessao) { ID = objModelo.Carteira_ID },
                Tipo_Pagamento = string.IsNullOrWhiteSpace(objModelo.Tipo_Pagamento_ID) ? null : new clsTipo_Pagamento(mySessao) { ID = objModelo.Tipo_Pagamento_ID },
                Centros_Custo_Rateio = objModelo.Centros_Custo_Rateio.Select(x => new clsCentro_Custo_Receita_Rateio
                {
                    Centro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao) { ID = x.ID },
                    Percentual_Rateio = x.Percentual_Rateio
                }).ToList(),
                // Formulas já resolvidas na montagem da previa; sem resolver de novo aqui.
                Documento = objItem.Documento,
                Descricao = objItem.Descricao,
                Data_Emissao = objItem.Emissao.Date,
                Vencimento_Atual = objItem.Vencimento.Date,
                Numero_Parcela = 1,
                Valor_Emissao = objItem.Valor
            };

            // Each generated title is parcel 1 with the template's value, the same parcel number
            // Conferir_Existentes compares against.
            return objTitulo;
        }

        /// <summary>
        /// Titulo a receber do item da previa (vencimento do item ja e o valido).
        /// </summary>
        private clsTitulo_Receber _Titulo_Receber(Geracao_Modelos_Item objItem)
        {
            // Mirrors the payable builder, with the client in place of the supplier and the same
            // rules for blank optional IDs.
            clsTitulo_Modelo objModelo = objItem.Modelo;

            clsTitulo_Receber objTitulo = new clsTitulo_Receber(mySessao)
            {
                Filial = new clsFilial(mySessao, myConexao) { ID = objModelo.Filial_ID },
                Cliente = new clsCliente(mySessao, myConexao) { ID = objModelo.Cliente_ID },
                Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(mySessao, myConexao) { ID = myMovimento_Emissao_ID },
                Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao) { ID = objModelo.Conta_Fluxo_Caixa_ID },
                Banco_Portador = string.IsNullOrWhiteSpace(objModelo.Banco_Portador_ID) ? null : new clsBanco(mySessao) { ID = objModelo.Banco_Portador_ID },
                Banco_de_Baixa = string.IsNullOrWhiteSpace(objModelo.Banco_Baixa_ID) ? null : new clsBanco(mySessao) { ID = objModelo.Banco_Baixa_ID },
                Carteira = string.IsNullOrWhiteSpace(objModelo.Carteira_ID) ? null : new clsCarteira_Titulo(mySessao) { ID = objModelo.Carteira_ID },
                Tipo_Pagamento = string.IsNullOrWhiteSpace(objModelo.Tipo_Pagamento_ID) ? null : new clsTipo_Pagamento(mySessao) { ID = objModelo.Tipo_Pagamento_ID },
                Documento = objItem.Documento,
                Descricao = objItem.Descricao,
                Data_Emissao = objItem.Emissao.Date,
                Vencimento_Atual = objItem.Vencimento.Date,
                Numero_Parcela = 1,
                Valor_Emissao = objItem.Valor
            };

            // Dates are passed as whole days through .Date, matching the date-only comparison used
            // by the duplicate check.
            return objTitulo;
        }
    }
}
