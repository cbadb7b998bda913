/*
 * Drives a payment borderô through the database in three stages. First it loads candidate titles
 * from a list of keys. Then it generates the header and one link row per title with a positive
 * amount, inside one transaction. Later it reloads the header and its linked titles so chosen ones
 * can be approved or disapproved. Every public operation returns an Exception instead of throwing,
 * with null meaning success, and unexpected errors are caught and returned the same way. Itens is
 * the shared working list: Carregar_Titulos and Carregar_Titulos_Vinculados replace it, and Gerar
 * and Aprovar_Titulos read the amounts edited on it, so Gerar needs Carregar_Titulos first and
 * Aprovar_Titulos needs Carregar first.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Financeiro.Bordero
{
    /// <summary>
    /// Regra de negócio principal do Borderô de Pagamento.
    /// - Geração: cria o borderô e faz a ligação com os títulos candidatos (Titulos_Pagar.pkey).
    /// - Validação: persiste Data_Validacao, Usuario_Validacao e Observacoes em Bordero.
    /// - Aprovação: persiste Aprovado, Observacoes e Valor_Autorizado em Bordero_Titulo.
    /// </summary>
    public class Bordero : ClasseBaseConexao
    {
        // ===== Cabeçalho =====
        public string ID                     { get; private set; } = string.Empty;
        public string Numero                 { get; private set; } = string.Empty;
        public DateTime Emissao              { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Stays null until Aprovar_Titulos saves a validation or Carregar reads one back.
        /// </summary>
        public DateTime? Data_Validacao      { get; private set; } = null;
        public string Usuario_Validacao_Nome { get; private set; } = string.Empty;
        /// <summary>
        /// The only header field with a public setter; Gerar and _Salvar_Cabecalho copy it into the
        /// header row.
        /// </summary>
        public string Observacoes            { get; set; } = string.Empty;

        /// <summary>
        /// Indica que o borderô já foi gerado no banco (tanto via Gerar quanto via
        /// Carregar).
        /// </summary>
        public bool Gerado { get; private set; } = false;

        public List<Bordero_Titulo> Itens { get; private set; } = new List<Bordero_Titulo>();
        /// <summary>
        /// Counts the items Gerar would link, those with a positive amount; for example, amounts
        /// 100, 0 and 50 give 2.
        /// </summary>
        public int Quantidade_Titulos_Liberados { get { return Itens.Count(x => x.GridCol_Valor_Liberado > 0); } }
        /// <summary>
        /// Linked-to-be items that also sit in another borderô. Only Carregar_Candidato fills the
        /// conflict columns, so after Carregar this list is empty.
        /// </summary>
        public List<Bordero_Titulo> Itens_Em_Conflito { get { return Itens.Where(x => x.GridCol_Valor_Liberado > 0 && x.GridCol_Em_Conflito).ToList(); } }

        public Bordero(clsSessao objSessao) : base(objSessao)
        {
        }

        public Bordero(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Taking an existing connection lets Bordero_Baixa run this logic on its own connection
        /// and transaction.
        /// </summary>
        public Bordero(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Carrega os títulos selecionados na consulta inicial, trazendo também
        /// o status de conflito com outros borderôs.
        /// </summary>
        public Exception Carregar_Titulos(List<string> listTitulos_Pkey)
        {
            try
            {
                // Resets the list and the flag first, so a failed or empty load never leaves items
                // or the generated state of an earlier borderô.
                Itens = new List<Bordero_Titulo>();
                Gerado = false;

                // A null list is treated like an empty one and reported as a message, not an
                // error.
                if (listTitulos_Pkey == null || listTitulos_Pkey.Count == 0) return new MensagemInformativa_Exception("Não existe nenhum título marcado para geração de borderô.");

                Stored_Procedure sp;

                sp = new Stored_Procedure("sp_Negocios_Bordero_Carregar_Titulos_Selecionados");
                // The keys travel as one comma-separated VarChar; for example, A1 and B2 become
                // "A1,B2".
                sp.Adicionar_Parametro("@topa_pkey_in", SqlDbType.VarChar, string.Join(",", listTitulos_Pkey), false);
                myConexao.Carregar_Stored_Procedure(sp);

                // Only the first result table is read; each row becomes a candidate with conflict
                // data and an amount preset to its net value.
                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    Bordero_Titulo objItem;

                    objItem = new Bordero_Titulo();
                    objItem.Carregar_Candidato(dr);

                    Itens.Add(objItem);
                }

                // Only a completely empty result is reported; the row count is not compared with
                // the number of keys sent.
                if (Itens.Count == 0) return new MensagemInformativa_Exception("Nenhum dos títulos selecionados foi localizado.");

                foreach (Bordero_Titulo objItem in Itens)
                {
                    // One item with a net value of zero or below rejects the whole load, although
                    // Itens keeps the rows already read.
                    if (objItem.GridCol_Valor_Liquido <= 0) return new MensagemInformativa_Exception("Somente títulos em aberto (Valor Líquido > 0) podem ser incluídos em Borderô de Pagamento.");
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Cria o borderô e faz a ligação com os títulos que tiveram valor a liquidar
        /// informado na tela. Toda a operação é feita dentro de uma única transação.
        /// </summary>
        public Exception Gerar()
        {
            try
            {
                List<Bordero_Titulo> listItens;
                clsBordero objBordero;
                bool bTransacao;

                // A second Gerar on the same instance is refused, because Gerado becomes true only
                // after a commit or a successful Carregar.
                if (Gerado) return new MensagemInformativa_Exception("O Borderô de Pagamento número " + Numero + " já foi gerado.");
                // The transaction needs a connection that is already open; this method never opens
                // one.
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open) return new MensagemInformativa_Exception("Não há conexão aberta para gerar o Borderô de Pagamento.");

                listItens = new List<Bordero_Titulo>();

                foreach (Bordero_Titulo objItem in Itens)
                {
                    Exception objException;

                    // Every amount is checked before anything is written, and the first failure
                    // aborts with nothing saved. Zero passes the check but is not linked; for
                    // example, amounts 0 and 30 link only the second item.
                    objException = objItem.Validar_Valor_Liberado(objItem.GridCol_Valor_Liberado);
                    if (objException != null) return objException;

                    if (objItem.GridCol_Valor_Liberado > 0) listItens.Add(objItem);
                }

                if (listItens.Count == 0) return new MensagemInformativa_Exception("Ao menos um título deve ter valor a liquidar superior a zero.");

                // Built on the same connection so that its Salvar joins the transaction begun
                // below.
                objBordero = new clsBordero(mySessao, myConexao);
                objBordero.Observacoes = Observacoes;

                bTransacao = false;

                try
                {
                    myConexao.Transacao_Begin();
                    // The flag is set only after Begin succeeds, so a failing Begin never triggers
                    // a rollback of a transaction that was never started.
                    bTransacao = true;

                    // The header is saved first because each link row needs objBordero.ID.
                    objBordero.Salvar();

                    foreach (Bordero_Titulo objItem in listItens)
                    {
                        clsBordero_Titulo objRelacao;

                        objRelacao = new clsBordero_Titulo(mySessao, myConexao);
                        objRelacao.Bordero_ID = objBordero.ID;
                        objRelacao.Titulo_Pagar_Pkey = objItem.GridCol_Pkey;
                        // New links start unapproved, with the chosen amount as the authorized
                        // value; Aprovar_Titulos changes the approval later.
                        objRelacao.Aprovado = false;
                        objRelacao.Observacoes = string.Empty;
                        objRelacao.Valor_Autorizado = objItem.GridCol_Valor_Liberado;
                        objRelacao.Salvar();
                    }

                    myConexao.Transacao_Commit(false);
                    // Cleared after the commit so that a later exception here can no longer cause
                    // a rollback.
                    bTransacao = false;
                }
                catch
                {
                    // Rolls back only a started, uncommitted transaction, then rethrows so the
                    // outer catch returns the error; the instance's fields stay as they were
                    // before Gerar.
                    if (bTransacao) myConexao.Transacao_Rollback();
                    throw;
                }

                // The header is reread after the commit to obtain its number and emission date,
                // which are not assigned before Salvar.
                objBordero.Carregar();

                ID     = objBordero.ID;
                Numero = objBordero.Numero;
                Emissao = objBordero.Emissao;
                // Itens is narrowed to the linked items, so rows left at zero disappear from the
                // list once the borderô is generated.
                Itens   = listItens;
                Gerado  = true;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Filtro dos títulos vinculados, enviado ao banco como inteiro (0/1/2).
        /// </summary>
        public enum eFiltro_Titulos
        {
            Nao_Aprovados = 0,
            Aprovados = 1,
            Todos = 2
        }

        /// <summary>
        /// Lê o cabeçalho do borderô e popula os títulos vinculados conforme o filtro.
        /// </summary>
        public Exception Carregar(string sID, eFiltro_Titulos Filtro)
        {
            try
            {
                // ID is kept even when the load fails, while the list and the flag are reset, so a
                // failure leaves the instance marked as not generated.
                ID = sID;
                Itens = new List<Bordero_Titulo>();
                Gerado = false;

                if (string.IsNullOrWhiteSpace(sID)) return new MensagemInformativa_Exception("Borderô de Pagamento não informado.");

                clsBordero objBordero;

                objBordero = new clsBordero(mySessao, myConexao);
                objBordero.ID = sID;

                // A false result from the header load is reported as not found.
                if (objBordero.Carregar() == false) return new MensagemInformativa_Exception("Borderô de Pagamento não localizado.");

                Numero  = objBordero.Numero;
                Emissao = objBordero.Emissao;

                Data_Validacao = objBordero.Data_Validacao;
                Observacoes    = objBordero.Observacoes;

                // A header with no validating user gets an empty name.
                if (objBordero.Usuario_Validacao != null) Usuario_Validacao_Nome = objBordero.Usuario_Validacao.Nome;
                else Usuario_Validacao_Nome = string.Empty;

                Gerado = true;

                // The header fields are already copied when the titles load, so an error here
                // still leaves Gerado true.
                return Carregar_Titulos_Vinculados(Filtro);
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Carrega os títulos vinculados de acordo com o filtro escolhido.
        /// Nao_Aprovados = apenas os que ainda não foram aprovados,
        /// Aprovados = apenas aprovados,
        /// Todos = tudo.
        /// </summary>
        public Exception Carregar_Titulos_Vinculados(eFiltro_Titulos Filtro)
        {
            try
            {
                // Cleared before the ID check, so a missing ID also leaves an empty list.
                Itens = new List<Bordero_Titulo>();

                if (string.IsNullOrWhiteSpace(ID)) return new MensagemInformativa_Exception("Borderô de Pagamento não informado.");

                Stored_Procedure sp;

                sp = new Stored_Procedure("sp_Negocios_Bordero_Carregar_Titulos");
                // Uses the ID held since Carregar or Gerar and sends it as an Int parameter.
                sp.Adicionar_Parametro("@bord_id", SqlDbType.Int, ID, false);
                // The enum's number selects the rows; for example, Aprovados sends 1.
                sp.Adicionar_Parametro("@Aprovado", SqlDbType.TinyInt, Convert.ToInt32(Filtro), false);
                myConexao.Carregar_Stored_Procedure(sp);

                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    Bordero_Titulo objItem;

                    objItem = new Bordero_Titulo();
                    // Each row becomes a linked item with its link id, saved amount, notes and
                    // approval flag.
                    objItem.Carregar_Vinculado(dr);

                    Itens.Add(objItem);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Aprova ou desaprova os títulos selecionados. Salva primeiro os títulos e
        /// depois o cabeçalho da validação, tudo dentro de uma transação.
        /// </summary>
        public Exception Aprovar_Titulos(bool bAprovar, clsUsuario objUsuario, List<int> listBrti_ID)
        {
            List<Bordero_Titulo> listSelecionados;
            bool bTransacao;

            try
            {
                if (objUsuario == null) return new MensagemInformativa_Exception("Não foi informado o usuário responsável pela validação.");
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open) return new MensagemInformativa_Exception("Não há conexão aberta para validar o Borderô de Pagamento.");

                // Items are selected by link id. Ids that are not in Itens are ignored, and a null
                // list counts as an empty selection; for example, ids 5 and 9 with only 5 loaded
                // select one item.
                listSelecionados = listBrti_ID == null
                    ? new List<Bordero_Titulo>()
                    : Itens.Where(x => listBrti_ID.Contains(x.GridCol_Brti_ID)).ToList();

                if (listSelecionados.Count == 0)
                {
                    if (bAprovar) return new MensagemInformativa_Exception("Nenhum título foi marcado para Aprovação.");
                    else return new MensagemInformativa_Exception("Nenhum título foi marcado para Desaprovação.");
                }

                foreach (Bordero_Titulo objItem in listSelecionados)
                {
                    Exception objException;

                    // Each selected item needs a positive amount, for approval and disapproval
                    // alike; one failure stops everything before the transaction starts.
                    objException = objItem.Validar_Selecao();
                    if (objException != null) return objException;
                }

                bTransacao = false;

                try
                {
                    myConexao.Transacao_Begin();
                    bTransacao = true;

                    foreach (Bordero_Titulo objItem in listSelecionados)
                    {
                        clsBordero_Titulo objRelacao;

                        objRelacao = new clsBordero_Titulo(mySessao, myConexao);
                        // Existing link rows are addressed by their ID, and the grid's edited
                        // notes and amount are written together with the new approval flag.
                        objRelacao.ID = objItem.GridCol_Brti_ID.ToString();
                        objRelacao.Aprovado = bAprovar;
                        objRelacao.Observacoes = objItem.GridCol_Observacoes;
                        objRelacao.Valor_Autorizado = objItem.GridCol_Valor_Liberado;
                        objRelacao.Salvar();
                    }

                    // The header is updated inside the same transaction, after the links, so its
                    // validation date and user commit or roll back together with them.
                    _Salvar_Cabecalho(objUsuario);

                    myConexao.Transacao_Commit(false);
                    bTransacao = false;
                }
                catch
                {
                    if (bTransacao) myConexao.Transacao_Rollback();
                    throw;
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Reloads the header by ID and stamps it with the server date, the given user and the
        /// current Observacoes. It then saves it on the caller's open transaction and copies the
        /// date and user name back here, so it must run inside Aprovar_Titulos after ID is set.
        /// </summary>
        private void _Salvar_Cabecalho(clsUsuario objUsuario)
        {
            clsBordero objBordero;

            objBordero = new clsBordero(mySessao, myConexao);
            objBordero.ID = ID;
            objBordero.Carregar();
            // Takes the date from the database server through the connection.
            objBordero.Data_Validacao = myConexao.Pegar_Data_Servidor();
            objBordero.Usuario_Validacao = objUsuario;
            objBordero.Observacoes = Observacoes;
            objBordero.Salvar();

            // The local fields change only after Salvar returns without an exception.
            Data_Validacao = objBordero.Data_Validacao;
            Usuario_Validacao_Nome = objUsuario.Nome;
        }
    }
}
