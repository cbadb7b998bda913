/*
 * Dialog that moves a set of cost centers under a new parent in the center tree. Carregar must run
 * first: it loads the structure, drops IDs that no longer exist or whose ancestor is also chosen,
 * fills the grid with each center's current parent, and lists only destinations outside the moved
 * subtrees. Mover reads the myCentros_ID list that Carregar leaves and moves each center in one
 * shared transaction, so either every move is saved or none is. It then reports how many centers
 * moved and how many descendants went with them.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static BriveVan.Componentes.Extensoes.ExtXtraForm;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Centro_Custo
{
    public partial class frmMover_Centro_Custo : XtraForm
    {
        //
        // --------------------------------------------------------------------------------------------------
        // Pop-up que move um ou mais centros de custo para outro lugar na árvore. Recebe a lista de centros
        // escolhidos e o destino, verifica se o destino é válido (não dá para mover um centro para dentro
        // dele mesmo ou de um descendente), e chama o Mover() para cada um via transação.
        //

        private const string cntTopo = "<TOPO DA ÁRVORE>";
        private const string cntSem_Classificacao = "<SEM CLASSIFICAÇÃO>";
        /// <summary>
        /// Combo key for the tree top; Mover turns it into an empty destination ID.
        /// </summary>
        private const string cntChave_Topo = "TOPO";

        /// <summary>
        /// Holds raw IDs without the "C:" prefix that the structure rows carry in their Id column.
        /// </summary>
        List<string> myCentros_ID = new List<string>();

        public frmMover_Centro_Custo()
        {
            InitializeComponent();

            // Passes Mover as the action for the Salvar setting, so saving runs the move.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(eTP_Conf.Salvar, Mover, false);

            // Blocks typing, so the only possible values are the listed destinations.
            comboBoxEdit_Para.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            // Registers the combo with the validator, so an empty destination blocks Mover.
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Para);

            // Ao abrir, o foco vai para o ComboBox de destino
            this.Shown += (s, e) => comboBoxEdit_Para.Focus();
        }


        /// <summary>
        /// Returns false when nothing can be shown. sDestino_ID preselects a destination, and
        /// bDestino_Topo takes precedence over it.
        /// </summary>
        public bool Carregar(IEnumerable<string> listCentros_ID, string sDestino_ID = "", bool bDestino_Topo = false)
        {
            myCentros_ID = listCentros_ID.Distinct().ToList();

            // An empty list returns before any database access.
            if (myCentros_ID.Count == 0)
            {
                return false;
            }
            //---



            DataTable dtRaiz = null;
            DataTable dtTodos = null;

            ConexaoSqlClient myConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);

                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The structure is read twice with different flags: the first result feeds the Id
                // lookup and parent paths, the second feeds the destination list.
                dtRaiz = clsCentro_Custo_Receita.Pegar_Estrutura(myConexao, true).Tables[0];
                dtTodos = clsCentro_Custo_Receita.Pegar_Estrutura(myConexao, false).Tables[0];
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                Util.Trabalho.Descansar();

                // The connection is closed only if it is still open, so a failed open does not
                // close twice.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) { myConexao.Fechar(); }
            }


            // -- Indexa a estrutura carregada -------------------------
            //
            Dictionary<string, DataRow> dicTodos = dtRaiz.Rows.Cast<DataRow>().ToDictionary(r => r["Id"].ToString(), r => r);


            // -- Se algum escolhido não existe mais no cadastro -------------------------------------------
            //

            if (myCentros_ID.Any(sID => !dicTodos.ContainsKey("C:" + sID)))
            {
                // The check is all or nothing: if one ID is missing, the dialog does not open.
                Util.Mensagem.Exibir_Aviso("Um dos centros escolhidos não existe mais no cadastro. Para resolver, atualize a lista de centros de custo e escolha de novo.");
                return false;
            }


            // Se a lista que chegou contém algum centro cujo ancestral está na mesma lista, mover só o de cima já leva o de baixo junto. Mantém a raiz do movimento e descarta
            // os descendentes do meio dos escolhidos. Verifica todos os ancestrais.

            myCentros_ID = myCentros_ID
                .Where(sID => !Ancestrais(dicTodos, "C:" + sID).Any(a => myCentros_ID.Contains(a.Substring(2))))
                .ToList();


            // -- Monta a lista de escolhidos (com o caminho atual) -------------------------------------
            //
            DataTable dt = new DataTable();

            // The names match the grid columns' FieldName values, Centro and De.
            dt.Columns.Add("Centro", typeof(string));
            dt.Columns.Add("De", typeof(string));

            foreach (string sID in myCentros_ID)
            {
                DataRow row = dicTodos["C:" + sID];

                // De is the current parent's full name from Caminho; for example, a ParentId
                // starting with "S:" shows "<SEM CLASSIFICAÇÃO>".
                dt.Rows.Add(row["Completo"].ToString(), Caminho(dicTodos, row["ParentId"].ToString()));
            }

            gridControl_Centros.DataSource = dt;


            // -- Monta os possíveis destinos: todo centro com classificação, que não é um dos movidos e que não é descendente de um dos movidos. Mover para
            // dentro das categorias ( que não têm classificação )  não se aplica, porque aí o centro continuaria em "Sem Classificação" ;
            HashSet<string> setMovidos = new HashSet<string>(myCentros_ID.Select(sID => "C:" + sID));

            // Only "C" nodes that have a classification qualify, and a row is dropped if it or any
            // ancestor is being moved. Substring(2) strips the prefix, so "C:12" becomes key "12",
            // the same form Mover receives.
            List<KeyValuePair<string, string>> listDestino =
                dtTodos.Rows.Cast<DataRow>()
                    .Where(r => r["NodeType"].ToString() == "C" && !r["Classificacao"].ToString().IsNullOrWhiteSpace())
                    .Where(r => !setMovidos.Contains(r["Id"].ToString())
                                && !Ancestrais(dicTodos, r["Id"].ToString()).Any(a => setMovidos.Contains(a)))
                    .Select(r => new KeyValuePair<string, string>(r["Id"].ToString().Substring(2), r["Completo"].ToString()))
                    .ToList();

            // The top option is inserted at index 0 so it is always first.
            listDestino.Insert(0, new KeyValuePair<string, string>(cntChave_Topo, "<TOPO DA ÁRVORE> (vira centro principal)"));

            comboBoxEdit_Para.Properties.BeginUpdate();

            foreach (KeyValuePair<string, string> item in listDestino)
            {
                comboBoxEdit_Para.CALTARIX_Adicionar_Item(item.Key, item.Value);
            }

            comboBoxEdit_Para.Properties.EndUpdate();

            // Preselection matches by key, so sDestino_ID must be a raw ID without the prefix.
            if (bDestino_Topo)
            {
                comboBoxEdit_Para.CALTARIX_Posicionar_Item(cntChave_Topo);
            }
            else if (!sDestino_ID.IsNullOrWhiteSpace())
            {
                comboBoxEdit_Para.CALTARIX_Posicionar_Item(sDestino_ID);
            }


            // Runs without a message, so an empty destination is flagged before the user acts.
            caltarixValidacao.CALTARIX_Executar_Validacao(bExibir_Mensagem_Aviso: false);

            return true;

        }

        /// <summary>
        /// Walks ParentId upward, nearest parent first, while the parent starts with "C:" and
        /// exists in the index. For example, C:3 → C:2 → C:1 → R:x gives [C:2, C:1]. An unknown sId
        /// returns an empty list.
        /// </summary>
        private static List<string> Ancestrais(Dictionary<string, DataRow> dicTodos, string sId)
        {
            List<string> list = new List<string>();

            if (!dicTodos.TryGetValue(sId, out DataRow row)) { return list; }


            string sParentID = row["ParentId"].ToString();

            // O contador no for serve só para não travar num ciclo de ParentId inválido ( loop ) ;
            for (int iSeguranca = 0; iSeguranca < 50 && sParentID.StartsWith("C:") && dicTodos.TryGetValue(sParentID, out row); sParentID = row["ParentId"].ToString(), iSeguranca++)
            {
                list.Add(sParentID);
            }

            return list;
        }

        private static string Caminho(Dictionary<string, DataRow> dicTodos, string sId)
        {
            if (sId.StartsWith("R:")) { return cntTopo; }
            if (sId.StartsWith("S:")) { return cntSem_Classificacao; }

            // A parent ID that is not found is also shown as the top.
            if (!dicTodos.TryGetValue(sId, out DataRow row)) { return cntTopo; }

            return row["Completo"].ToString();
        }


        private void Mover()
        {
            // Validation fails if no destination is chosen, and then nothing happens.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) { return; }


            var item = comboBoxEdit_Para.CALTARIX_Pegar_Item();

            if (item == null) { return; }


            // The top key is sent to Mover as an empty string.
            bool bDestinoTopo = item.Chave == cntChave_Topo;


            // -- Move cada escolhido, uma transação só ------------------------------------
            //
            int iMovidos = 0;
            // Adds up the descendants that each Mover call reports as carried along with its
            // center.
            int iJunto = 0; 

            ConexaoSqlClient myConexao = null;

            // The exception is held so the busy indicator and the connection are released before
            // the error is shown.
            Exception myException = null;


            try
            {
                Util.Trabalho.Iniciar(true);

                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                var myParametros = new clsCALTARIX_Evento_Params_Simples(GetType().FullName + ".Mover()");

                myConexao.Transacao_Begin();
                // Rollback runs only while this flag is true, that is, while the commit has not
                // completed.
                bool bTransacao_Aberta = true;

                try
                {
                    foreach (string sID in myCentros_ID)
                    {
                        var myRec = new clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, myConexao)
                        {
                            ID = sID
                        };

                        if (!myRec.Carregar())
                        {
                            // Throwing exits the loop, and the inner catch rolls back every move
                            // already done, so no center is moved.
                            throw new MensagemInformativa_Exception("Um dos centros escolhidos não existe mais no cadastro, então nenhum foi movido. Para resolver, feche esta tela, atualize a lista e escolha os centros de novo.");
                        }

                        // A false return is not counted. When every call returns false, the
                        // closing message says nothing was saved.
                        if (myRec.Mover(bDestinoTopo ? string.Empty : item.Chave, myParametros, out int iJunto_Este))
                        {
                            iMovidos++;
                            iJunto += iJunto_Este;
                        }
                    }

                    myConexao.Transacao_Commit();
                    bTransacao_Aberta = false;
                }
                catch
                {
                    // The exception is rethrown so the outer catch keeps it for reporting.
                    if (bTransacao_Aberta) { myConexao.Transacao_Rollback(); }
                    throw;
                }
            }
            catch (Exception ex)
            {
                myException = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) { myConexao.Fechar(); }
            }

            if (myException != null)
            {
                Util.Erros.Processar_Erro(myException);
                return;
            }

            if (iMovidos == 0)
            {
                Util.Mensagem.Exibir_Aviso("Os centros escolhidos já estão nesse lugar, então nada foi gravado.");
                return;
            }

            // For example, 3 moved to X with iJunto 1 gives "3 centros movidos para X, com 1
            // centro de baixo junto".
            string sTitulo = iMovidos == 1 ? "1 centro movido" : string.Format("{0} centros movidos", iMovidos);
            sTitulo += bDestinoTopo ? " para o topo da árvore" : " para " + item.Descricao;

            if (iJunto > 0)
            {
                sTitulo += iJunto == 1 ? ", com 1 centro de baixo junto" : string.Format(", com {0} centros de baixo junto", iJunto);
            }

            Util.Mensagem.Exibir_Informacao(sTitulo + ". A classificação deles mudou, e o código continua o mesmo.");


            // OK is set only after a successful commit that moved at least one center.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
    }
}
