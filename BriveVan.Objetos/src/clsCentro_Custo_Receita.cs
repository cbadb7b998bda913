/*
 * Represents one cost or revenue centre in a tree of centres, reading and changing it only through
 * stored procedures on the connection held by the base class. Carregar fills the fields from the
 * row for the current ID, and the parent and the children are read lazily from that state.
 * Inserir, Atualizar and Excluir run inside _Em_Transacao, which opens and commits a transaction
 * only when none is open yet. Mover instead requires the caller's open transaction. The write
 * paths pass their procedure through _Executar_Acao, which turns the procedure's error message
 * into an exception, and when they change something they log an event on the same connection so
 * the log joins the transaction.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos.Eventos;
using Exceptions = CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    [Serializable]
    public class clsCentro_Custo_Receita : ClasseBase
    {
        /// <summary>
        /// Set only by _Carregar_Campos, always to Centro_de_Custo. Until a load happens it keeps
        /// the enum default, 0, which is Centro_de_Receita.
        /// </summary>
        private eTipo_Centro myTipo_Centro;
        public eTipo_Centro Tipo_Centro
        {
            get { return myTipo_Centro; }
            set { myTipo_Centro = value; }
        }

        #region Propriedades

        private string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Filled only from acco_code by _Carregar_Campos and never sent to the database; the log
        /// methods use it as the prefix of the Documento text.
        /// </summary>
        public string Codigo { get; private set; } = string.Empty;

        private string myNome = string.Empty;
        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        /// <summary>
        /// Código resumido do centro de custo.
        /// </summary>
        public string Codigo_Resumido { get; set; } = string.Empty;

        /// <summary>
        /// Cache for the children, filled by Carregar_Centros_Filhos on the first read of
        /// Centros_Custo_Receita.
        /// </summary>
        private List<clsCentro_Custo_Receita> myCentros_Custo_Receita = new List<clsCentro_Custo_Receita>();
        public List<clsCentro_Custo_Receita> Centros_Custo_Receita
        {
            get
            {
                // An empty list counts as not loaded, so a centre without children runs the query
                // again on every read. Because the load only happens when the list is empty,
                // children are never added twice.
                if (myCentros_Custo_Receita.Count == 0)
                {
                    // Children are found by this centre's classification, so the centre should be
                    // loaded first; otherwise an empty classification is sent.
                    Carregar_Centros_Filhos();
                }

                return myCentros_Custo_Receita;
            }
        }

        /// <summary>
        /// Position in the tree as the database reports it. It is the parent key for child lookup,
        /// the prefix in _Descricao, and it is replaced after a successful Mover.
        /// </summary>
        private string myClassificacao = string.Empty;
        public string Classificacao
        {
            get { return myClassificacao; }
            set { myClassificacao = value; }
        }

        public bool Inativo { get; set; }

        /// <summary>
        /// Retorna o centro de custo imediatamente acima deste na hierarquia.
        /// Retorna null caso este centro esteja no topo da árvore.
        /// </summary>
        public clsCentro_Custo_Receita Centro_Superior
        {
            get
            {
                // An unsaved centre has no parent, and no query is made.
                if (string.IsNullOrWhiteSpace(myID))
                {
                    return null;
                }

                // Nothing is cached: every read of this property queries the database and loads a
                // new object.
                Stored_Procedure objSP = new Stored_Procedure("sp_clsCentro_Custo_Receita_Pegar_Superior");
                objSP.Adicionar_Parametro("@acco_pkey", SqlDbType.Char, myID, false);

                try
                {
                    // Apenas carrega o retorno
                    myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                }
                catch (Exception ex)
                {
                    throw Exceptions.Erros.Traduzir_Erro(ex);
                }

                // No row means the centre sits at the top of the tree.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return null;
                }

                // Shares the session and connection, so the read runs inside any transaction
                // already open, as Inserir relies on.
                clsCentro_Custo_Receita objSuperior = new clsCentro_Custo_Receita(this.mySessao, this.myConexao);
                objSuperior.ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["acco_pkey"].ToString();
                // A parent key whose row can no longer be loaded also yields null, the same result
                // as a top-level centre.
                if (!objSuperior.Carregar())
                {
                    return null;
                }

                return objSuperior;
            }
        }

        #endregion

        #region Construtores

        public clsCentro_Custo_Receita(clsSessao objSessao) : base(objSessao) { }
        public clsCentro_Custo_Receita(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        /// <summary>
        /// Used throughout this class for related objects, so that they share this instance's
        /// connection and transaction.
        /// </summary>
        public clsCentro_Custo_Receita(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)  { }

        #endregion
        #region Métodos

        private void Salvar()
        {

        }

        /// <summary>
        /// Returns true when a row exists for myID and copies it into the fields. When no row
        /// exists it returns false and leaves the fields as they were. An empty ID throws before
        /// any query.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsCentro_Custo_Receita_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);

            try
            {
                // Apenas carrega o retorno
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The result is taken before the DataSet is disposed, since the rows are no longer
            // readable afterwards.
            bool bReturn = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bReturn;
        }

        /// <summary>
        /// Reads only the first row. Codigo and Codigo_Resumido are trimmed, while Nome and
        /// Classificacao are kept as returned and trimmed later by the comparison and formatting
        /// code.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            DataRow myDTR = dsQry.Tables[0].Rows[0];

            myCarregado = true;
            myID = myDTR["acco_pkey"].ToString();
            myNome = myDTR["acco_desc"].ToString();
            myClassificacao = myDTR["acco_classificacao"].ToString();
            this.Codigo = myDTR["acco_code"].ToString().Trim();
            this.Codigo_Resumido = myDTR["acco_codigo_resumido"].ToString().Trim();
            // A NULL acco_inativo counts as active (false).
            this.Inativo = myDTR["acco_inativo"] != DBNull.Value && Convert.ToBoolean(myDTR["acco_inativo"]);
            this.myTipo_Centro = eTipo_Centro.Centro_de_Custo;
        }

        /// <summary>
        /// Carregar apenas os centros filhos de qualquer hierarquia.
        /// </summary>
        private void Carregar_Centros_Filhos()
        {
            // Issues one query for the child keys, then one Carregar per child, so n children cost
            // n + 1 calls. Only direct children reached through the procedure are added; deeper
            // levels load when each child's own property is read.
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsCentro_Custo_Receita_Carregar_Centro_Filhos");
            objSP.Adicionar_Parametro("@Classificacao_Pai", SqlDbType.VarChar, myClassificacao, false);            
            
            myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            
            foreach (DataRow myDTR in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                clsCentro_Custo_Receita objCusto = new clsCentro_Custo_Receita(mySessao, myConexao);
                objCusto.ID = myDTR["acco_pkey"].ToString();
                objCusto.Carregar();
                myCentros_Custo_Receita.Add(objCusto);
            }
        }

        /// <summary>
        /// Shared by the write methods. The procedure must return at least one row, because Rows[0]
        /// is read without a check. A non-blank Erro column becomes a MensagemInformativa_Exception
        /// carrying the database's text. Otherwise the row is returned so the caller can read its
        /// output columns, such as acco_pkey, Inativados_Abaixo or Movido.
        /// </summary>
        private DataRow _Executar_Acao(Stored_Procedure objSP)
        {
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            DataRow dtrRetorno = objSP.Retorno_DataSet.Tables[0].Rows[0];
            string sMensagem = dtrRetorno["Erro"].ToString();
            if (!sMensagem.IsNullOrWhiteSpace())
            {
                throw new Exceptions.MensagemInformativa_Exception(sMensagem);
            }

            return dtrRetorno;
        }

        /// <summary>
        /// Builds the text used in the logs. For example, classification "01.02 " and name " Frota"
        /// give "01.02 - Frota". A blank classification gives only "Frota".
        /// </summary>
        private static string _Descricao(string sClassificacao, string sNome)
        {
            return sClassificacao.IsNullOrWhiteSpace() ? sNome.Trim() : sClassificacao.Trim() + " - " + sNome.Trim();
        }

        /// <summary>
        /// Only the caller that finds no open transaction owns it: that caller begins it, commits
        /// it, and rolls it back on failure. When called inside an outer transaction, the work
        /// simply joins it, and committing or rolling back is left to the outer caller.
        /// </summary>
        private T _Em_Transacao<T>(Func<T> funTrabalho)
        {
            bool bDonoDaTransacao = !myConexao.Em_Transacao;

            try
            {
                if (bDonoDaTransacao)
                {
                    myConexao.Transacao_Begin();
                }

                // Runs the procedure and the event log together, so a failed log also undoes the
                // database change when this call owns the transaction.
                T tResultado = funTrabalho();

                if (bDonoDaTransacao)
                {
                    myConexao.Transacao_Commit(false);
                }

                return tResultado;
            }
            catch
            {
                // Checks Em_Transacao again because the transaction may already have ended by the
                // time the exception arrives; the bare throw rethrows the original exception.
                if (bDonoDaTransacao && myConexao.Em_Transacao)
                {
                    myConexao.Transacao_Rollback();
                }
                throw;
            }
        }

        /// <summary>
        /// Insere este centro de custo na hierarquia abaixo do centro informado.
        /// Quando nenhum centro é informado (null/vazio) o centro será inserido no topo da árvore.
        /// A propriedade Nome deve conter o nome do centro de custo.
        /// </summary>
        public void Inserir(string sCentro_Superior_ID, clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            // Validated before any transaction is opened, so a missing name never reaches the
            // database.
            if (myNome.IsNullOrWhiteSpace())
            {
                throw new Exceptions.MensagemInformativa_Exception("O nome do centro de custo não foi informado. Para resolver, preencha o nome e salve de novo.");
            }

            _Em_Transacao(delegate
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_clsCentro_Custo_Receita_Inserir");

                // When the parameter is left out the procedure uses its own default, which the
                // summary describes as inserting at the top of the tree.
                if (!sCentro_Superior_ID.IsNullOrWhiteSpace())
                {
                    objSP.Adicionar_Parametro("@acco_pai_pkey", SqlDbType.Char, sCentro_Superior_ID, false);
                }

                objSP.Adicionar_Parametro("@acco_desc", SqlDbType.VarChar, myNome.Trim(), false);
                objSP.Adicionar_Parametro("@acco_codigo_resumido", SqlDbType.VarChar, this.Codigo_Resumido.Trim(), false);

                // The procedure returns the new key. Carregar then fetches Codigo and
                // Classificacao, which the database assigns, so the log text below has them.
                DataRow dtrRetorno = _Executar_Acao(objSP);
                myID = dtrRetorno["acco_pkey"].ToString();
                this.Carregar();

                // The parent is read back from the database, not taken from sCentro_Superior_ID,
                // so the log shows its classification and name, or "<TOPO>" when there is none.
                clsCentro_Custo_Receita objSuperior = Centro_Superior;
                string sDescSuperior = objSuperior == null ? "<TOPO>" : _Descricao(objSuperior.Classificacao, objSuperior.Nome);

                clsCALTARIX_Evento_Params_Full Log_Params_Full = new clsCALTARIX_Evento_Params_Full();
                Log_Params_Full.Fonte = Log_Params.Fonte;
                Log_Params_Full.Documento = this.Codigo + " - " + _Descricao(myClassificacao, myNome);
                Log_Params_Full.Info_Chave = myID;
                Log_Params_Full.Info_Observacoes = "Centro de custo incluído: " + _Descricao(myClassificacao, myNome) + ", abaixo de " + sDescSuperior;
                Log_Params_Full.Info_Observacoes_XML.Add("Superior", sDescSuperior);
                Log_Params_Full.Info_Observacoes_XML.Add("Codigo_Resumido", this.Codigo_Resumido);
                clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Financeiro_Centro_Custo_Incluido, Log_Params_Full);

                // The value only satisfies Func<T> and is discarded.
                return true;
            });
        }

        /// <summary>
        /// Atualiza Nome, Codigo_Resumido e Inativo do centro de custo carregado.
        /// Retorna a quantidade de centros abaixo que foram inativados juntos.
        /// Gera log de evento caso algo tenha sido alterado.
        /// </summary>
        public int Atualizar(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            if (myNome.IsNullOrWhiteSpace())
            {
                throw new Exceptions.MensagemInformativa_Exception("O nome do centro de custo não foi informado. Para resolver, preencha o nome e salve de novo.");
            }

            return _Em_Transacao(delegate
            {
                // Reloads the stored row into a separate object, so the edited values on this
                // instance can be compared with what the database holds now, inside the same
                // transaction.
                clsCentro_Custo_Receita objAtual = new clsCentro_Custo_Receita(mySessao, myConexao);
                objAtual.ID = this.myID;
                if (!objAtual.Carregar())
                {
                    throw new Exceptions.MensagemInformativa_Exception("O centro de custo não existe mais no cadastro. Para resolver, feche a tela e atualize a lista de centros de custo.");
                }

                Dictionary<string, string> dicAtributos_Alterados = new Dictionary<string, string>();
                // The comparisons ignore leading and trailing spaces, so whitespace-only edits do
                // not count as changes. Example: renaming "Frota" to "Frota Leve" records Nome =
                // "Frota → Frota Leve".
                if (objAtual.Nome.Trim() != this.myNome.Trim())                     dicAtributos_Alterados.Add("Nome", objAtual.Nome.Trim() + " → " + this.myNome.Trim());
                if (objAtual.Codigo_Resumido.Trim() != this.Codigo_Resumido.Trim()) dicAtributos_Alterados.Add("Codigo_Resumido", objAtual.Codigo_Resumido.Trim() + " → " + this.Codigo_Resumido.Trim());
                if (objAtual.Inativo != this.Inativo)                               dicAtributos_Alterados.Add("Inativo", (objAtual.Inativo ? "Sim" : "Não") + " → " + (this.Inativo ? "Sim" : "Não"));

                // With nothing changed there is no update and no log, and the result is 0.
                if (dicAtributos_Alterados.Count == 0)
                {
                    return 0;
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_clsCentro_Custo_Receita_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@acco_pkey", SqlDbType.Char, this.myID, false);
                objSP.Adicionar_Parametro("@acco_desc", SqlDbType.VarChar, this.myNome.Trim(), false);
                objSP.Adicionar_Parametro("@acco_codigo_resumido", SqlDbType.VarChar, this.Codigo_Resumido.Trim(), false);
                // All three values are sent even when only one of them changed.
                objSP.Adicionar_Parametro("@acco_inativo", SqlDbType.Bit, this.Inativo, false);

                DataRow dtrRetorno = _Executar_Acao(objSP);
                // Number of centres below this one that the procedure inactivated together with
                // it. It is added to the log only when greater than 0.
                int iInativados_Abaixo = Convert.ToInt32(dtrRetorno["Inativados_Abaixo"]);
                if (iInativados_Abaixo > 0)
                {
                    dicAtributos_Alterados.Add("Inativados_Abaixo", iInativados_Abaixo.ToString());
                }

                clsCALTARIX_Evento_Params_Full Log_Params_Full = new clsCALTARIX_Evento_Params_Full();
                Log_Params_Full.Fonte = Log_Params.Fonte;
                Log_Params_Full.Documento = this.Codigo + " - " + _Descricao(myClassificacao, myNome);
                Log_Params_Full.Info_Chave = this.myID;
                // Underscores in the keys become spaces, giving for example "Nome: A → B, Codigo
                // Resumido: X → Y".
                Log_Params_Full.Info_Observacoes = string.Join(", ", dicAtributos_Alterados.Select(m => m.Key.Replace('_', ' ') + ": " + m.Value));
                foreach (KeyValuePair<string, string> kvAtributo in dicAtributos_Alterados)
                {
                    Log_Params_Full.Info_Observacoes_XML.Add(kvAtributo.Key, kvAtributo.Value);
                }
                clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Financeiro_Centro_Custo_Alterado, Log_Params_Full);

                return iInativados_Abaixo;
            });
        }

        /// <summary>
        /// Lista os vínculos que utilizam este centro de custo (campo acco_pkey).
        /// Utilizar antes de excluir este centro.
        /// </summary>
        public DataTable Pegar_Vinculos()
        {
            // Read-only lookup with no transaction of its own; the returned table still belongs to
            // the DataSet that the procedure filled.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCentro_Custo_Receita_Pegar_Vinculos");
            objSP.Adicionar_Parametro("@acco_pkey", SqlDbType.Char, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            return objSP.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Exclui este centro de custo.
        /// Dispara MensagemInformativa_Exception com a mensagem do sistema quando a exclusão não é permitida.
        /// </summary>
        public void Excluir(clsCALTARIX_Evento_Params_Simples Log_Params)
        {
            // The log entry uses Codigo, Classificacao and Nome as they are in memory, so the
            // centre should be loaded before it is deleted.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            _Em_Transacao(delegate
            {
                Stored_Procedure objSP = new Stored_Procedure("sp_clsCentro_Custo_Receita_Excluir");
                objSP.Adicionar_Parametro("@acco_pkey", SqlDbType.Char, this.myID, false);

                // A refused deletion comes back in the Erro column, so the exception is thrown
                // before any log is written and _Em_Transacao rolls back when it owns the
                // transaction.
                _Executar_Acao(objSP);

                clsCALTARIX_Evento_Params_Full Log_Params_Full = new clsCALTARIX_Evento_Params_Full();
                Log_Params_Full.Fonte = Log_Params.Fonte;
                Log_Params_Full.Documento = this.Codigo + " - " + _Descricao(myClassificacao, myNome);
                Log_Params_Full.Info_Chave = this.myID;
                Log_Params_Full.Info_Observacoes = "Centro de custo excluído: " + _Descricao(myClassificacao, myNome);
                clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Financeiro_Centro_Custo_Excluido, Log_Params_Full);

                return true;
            });
        }

        /// <summary>
        /// Retorna a estrutura completa de todos os centros de custo para montar a árvore
        /// (uma única chamada ao banco para todos os registros).
        /// bIncluir_Inativos: indica se os centros inativos também devem ser retornados.
        /// </summary>
        public static DataSet Pegar_Estrutura(ConexaoSqlClient objConexao, bool bIncluir_Inativos)
        {
            // Static because it needs only a connection. It returns the whole DataSet in one call,
            // and the caller is responsible for it.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCentro_Custo_Receita_Pegar_Estrutura");
            objSP.Adicionar_Parametro("@Incluir_Inativos", SqlDbType.Bit, bIncluir_Inativos, false);
            try
            {
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Move este centro de custo (e tudo abaixo dele) para ser filho do centro informado.
        /// Informar sDestino_ID nulo/vazio para mover para o topo da árvore.
        /// Retorna false caso o centro não tenha sido movido.
        /// A transação é de responsabilidade do chamador: execute esta chamada dentro de uma transação aberta.
        /// </summary>
        public bool Mover(string sDestino_ID, clsCALTARIX_Evento_Params_Simples Log_Params, out int iMovidos_Abaixo)
        {
            // Assigned first so that the false return also reports 0.
            iMovidos_Abaixo = 0;

            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            // Unlike the other write methods, this one never opens its own transaction; without
            // one it throws before touching the database.
            if (!myConexao.Em_Transacao)
            {
                throw new InvalidOperationException("clsCentro_Custo_Receita.Mover exige transação aberta na conexão.");
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCentro_Custo_Receita_Mover");
            objSP.Adicionar_Parametro("@acco_pkey", SqlDbType.Char, this.myID, false);
            // Leaving out the destination parameter means a move to the top of the tree.
            if (!sDestino_ID.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@acco_destino_pkey", SqlDbType.Char, sDestino_ID, false);
            }

            DataRow dtrRetorno = _Executar_Acao(objSP);
            // Movido = 0 means nothing moved: nothing is logged and the in-memory classification
            // stays as it was.
            if (Convert.ToInt32(dtrRetorno["Movido"]) == 0)
            {
                return false;
            }

            string sClassificacao_Anterior = dtrRetorno["Classificacao_Anterior"].ToString().Trim();
            string sClassificacao_Nova = dtrRetorno["Classificacao_Nova"].ToString().Trim();
            // A centre that had no classification is logged with the "<SEM CLASSIFICAÇÃO>"
            // placeholder, so the text does not start with an empty value.
            if (sClassificacao_Anterior.IsNullOrWhiteSpace())
            {
                sClassificacao_Anterior = "<SEM CLASSIFICAÇÃO>";
            }
            iMovidos_Abaixo = Convert.ToInt32(dtrRetorno["Movidos_Abaixo"]);

            clsCALTARIX_Evento_Params_Full Log_Params_Full = new clsCALTARIX_Evento_Params_Full();
            Log_Params_Full.Fonte = Log_Params.Fonte;
            // Uses only the name here, since the classification is what this entry reports as
            // changing.
            Log_Params_Full.Documento = this.Codigo + " - " + myNome.Trim();
            Log_Params_Full.Info_Chave = this.myID;
            // Example: moving "01.02" to "03.01" with 2 centres below gives "Classificação: 01.02
            // → 03.01, com 2 centro(s) abaixo junto".
            Log_Params_Full.Info_Observacoes = "Classificação: " + sClassificacao_Anterior + " → " + sClassificacao_Nova + (iMovidos_Abaixo > 0 ? string.Format(", com {0} centro(s) abaixo junto", iMovidos_Abaixo) : string.Empty);
            Log_Params_Full.Info_Observacoes_XML.Add("Classificacao", sClassificacao_Anterior + " → " + sClassificacao_Nova);
            Log_Params_Full.Info_Observacoes_XML.Add("Movidos_Abaixo", iMovidos_Abaixo.ToString());
            clsCALTARIX_Evento.Registrar_Evento(mySessao, myConexao, eEventos.Financeiro_Centro_Custo_Movido, Log_Params_Full);

            // Only the classification is refreshed in memory; the other fields keep their loaded
            // values.
            this.myClassificacao = sClassificacao_Nova;
            return true;
        }

        #endregion

        public enum eTipo_Centro
        {
            /// <summary>
            /// Zero is the enum default, which is what an unloaded instance reports.
            /// </summary>
            Centro_de_Receita = 0,
            Centro_de_Custo = 1,
            // Names the callers in 040 use for these values.
            Receita = Centro_de_Receita
        }
    }
}
