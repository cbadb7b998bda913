/*
 * Reads serial numbers typed or scanned into textEdit_Barras and records each one as a single
 * counted unit in the inventory held by Inventario. Pressing Enter runs Ler_Codigo_Barras: it
 * checks the length, looks the serial up in Lote joined to Product under the inventory's
 * restriction, and rejects serials already counted or blocked by their situation.
 * Registrar_Contagem then writes the count header and the serial row in one transaction. A serial
 * blocked by its situation is kept in myBarrado_Serie and myBarrado_Prod_Pkey, so that F8 or the
 * button can include it with a justification through Incluir_Serie_Barrada. Every outcome is
 * reported through Ajustar_Indicador_Visual. Inventario must be set before a code that passes the
 * length check is read.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Estoque.Inventario;
using BriveVan.Objetos;
using BriveVan.Objetos.Inventario;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using static CALTARIX.SQLEdit;
using static BriveVan.Objetos.ClasseBase;
using static BriveVan.Objetos.Inventario.clsInventario;
using static BriveVan._Util.Seguranca.clsRestricoes;

namespace BriveVan.Estoque.Manutencao_Inventario.Contagem
{
    public partial class uscContagem_Num_Serie_CodBar : XtraUserControl
    {
        /// <summary>
        /// Sets the default icon, then wires three inputs: Enter reads the typed code, F8 in the
        /// text box includes the blocked serial quietly, and the button includes it with a warning
        /// when nothing is pending.
        /// </summary>
        public uscContagem_Num_Serie_CodBar()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // Clearing the text and raising CALTARIX_Codigo_Lido happen only when the read returns
            // true. Most failure paths already clear the text inside Ajustar_Indicador_Visual, but
            // an empty read leaves the box as it was.
            textEdit_Barras.KeyPress += (s, e) => {
                if (e.KeyChar == '\r' && Ler_Codigo_Barras(textEdit_Barras.Text.Trim()))
                {
                    textEdit_Barras.Text = string.Empty;
                    CALTARIX_Codigo_Lido?.Invoke(this, EventArgs.Empty);
                }
            };

            // Marking F8 as handled on KeyDown stops the key from reaching the editor. Passing
            // false means nothing is shown when no blocked serial is pending.
            textEdit_Barras.KeyDown += (s, e) => {
                if (e.KeyCode == Keys.F8)
                {
                    e.Handled = true;
                    Incluir_Serie_Barrada(false);
                }
            };

            // The button stays disabled until Definir_Serie_Barrada receives a non-blank serial.
            simpleButton_Incluir_Barrado.Enabled = false;
            simpleButton_Incluir_Barrado.Click += (s, e) => {
                Incluir_Serie_Barrada(true);
                textEdit_Barras.Focus();
            };
        }

        /// <summary>
        /// Serial and product key of the last read that RG_Sem_Restricao blocked. An empty serial
        /// means nothing is pending, and every new read resets both values.
        /// </summary>
        private string myBarrado_Serie = string.Empty;

        private string myBarrado_Prod_Pkey = string.Empty;

        private clsInventario myInventario;
        public clsInventario Inventario {
            get { return myInventario; }
            // value must not be null, because it is dereferenced at once. A Data_Final_Contagem
            // other than DateTime.MinValue hides the new-serials option, and the setter then warns
            // about serials still waiting for a decision.
            set 
            { 
                myInventario = value;
                if (myInventario.Data_Final_Contagem != DateTime.MinValue)
                    layoutControlItem_Serie_Nova.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                Alertar_Series_Exigem_Decisao();
            }
        }
        /// <summary>
        /// Keeps the pending pair and ties the button's enabled state to whether the serial is
        /// non-blank. Calling it with empty strings cancels any pending inclusion.
        /// </summary>
        private void Definir_Serie_Barrada(string sSerie, string sProd_Pkey)
        {
            myBarrado_Serie = sSerie;
            myBarrado_Prod_Pkey = sProd_Pkey;
            simpleButton_Incluir_Barrado.Enabled = !sSerie.IsNullOrWhiteSpace();
        }

        private void Inicializar_Componentes()
        {
            svgImageBox_Alerta.SvgImage = CALTARIX.Resources.Icones_SVG.Barcode_1;
        }

        public DateTime Data_Base { get; set; }

        /// <summary>
        /// Raised after a successful Enter read, and after any include attempt that throws no
        /// exception, even one where Manter returned an error.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Codigo_Lido;

        /// <summary>
        /// Declared with new, so it replaces the inherited Focus only when called through this
        /// type. It moves the caret to the barcode box so the next scan lands there.
        /// </summary>
        public new void Focus()
        {
            base.Focus();
            textEdit_Barras.Focus();
        }

        /// <summary>
        /// Returns true once the serial is accepted and a product is resolved, and false on any
        /// rejection or exception. Exceptions are reported here and not rethrown.
        /// </summary>
        private bool Ler_Codigo_Barras(string sCodBar)
        {
            // Every exit must end the busy state. The empty-input return does it directly,
            // rejections do it through Ajustar_Indicador_Visual, and the finally block covers the
            // rest.
            this.CALTARIX_Trabalho_Iniciar();
            // Clearing the pending serial first means F8 only acts on the serial from the most
            // recent read.
            Definir_Serie_Barrada(string.Empty, string.Empty);

            sCodBar = sCodBar.Trim();
            if (sCodBar.Length == 0)
            {
                this.CALTARIX_Trabalho_Descansar();
                return false;
            }
            // Unless free length is checked, only exactly 10 characters pass: "AB12345678" is
            // accepted and "AB123" is rejected.
            if (sCodBar.Length != 10 && !checkEdit_Tamanho_Livre.Checked)
            {
                Ajustar_Indicador_Visual(false, sCodBar, "NÚMERO DE SÉRIE INVÁLIDO.");
                return false;
            }

            clsProduto produto = null;
            ConexaoSqlClient objConexao = null;
            try
            {
                // Attaching the connection to Almoxarifado lets Pegar_Custo_Medio in
                // Registrar_Contagem use it. The finally block detaches it again.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myInventario.Almoxarifado.Conexao = objConexao;

                StringBuilder Texto = new StringBuilder();
                Texto.AppendLine("SELECT prod_bar__code, prod_desc, lote_prod_fkey");
                Texto.AppendLine("FROM Lote");
                Texto.AppendLine("INNER JOIN Product ON lote_prod_fkey = prod_pkey");
                Texto.AppendLine("INNER JOIN FamilyL3 ON prod_fal3_fkey = fal3_pkey");
                Texto.AppendLine("INNER JOIN FamilyL2 ON fal3_fal2_fkey = fal2_pkey");
                // Single quotes are doubled so the serial stays a literal. Restricion_WHERE is
                // appended as raw SQL after AND, and the FamilyL3/FamilyL2 joins make family
                // columns available to it.
                Texto.AppendLine("WHERE lote_numero = '" + sCodBar.Replace("'", "''") + "'");
                if (!myInventario.Restricao_WHERE.IsNullOrWhiteSpace())
                    Texto.AppendLine("AND " + myInventario.Restricao_WHERE);

                DataSet objDataSet = objConexao.Carregar_DataSet(Texto.ToString());

                // No match under the restriction is rejected unless new serials are allowed. In
                // that case the operator must pick the product in the search dialog, which is
                // limited by the same restriction.
                if (objDataSet.Tables[0].Rows.Count == 0) // Nao possui cadastro numero de serie e produto
                {
                    if (!checkEdit_Series_Novas.Checked)
                    {
                        if (myInventario.Restricao_WHERE.IsNullOrWhiteSpace())
                            Ajustar_Indicador_Visual(false, "NÃO ENCONTRADO", "O número de série não existe.");
                        else
                            Ajustar_Indicador_Visual(false, "O número de série não existe associado", "a algum produto que faça parte da restrição.");

                        return false; 
                    }

                    // Checking for a duplicate before the dialog opens avoids asking for a product
                    // for a serial that is already counted.
                    if (!RG_Nao_Digitado(objConexao, sCodBar))
                        return false;

                    if (new CALTARIXFormularios().CALTARIX_Exibir_Buscar_Produto(out produto, myInventario.Restricao_WHERE))
                    {
                        // produto encontrado e inserido na variavel produto.
                    }
                    else
                    {
                        Ajustar_Indicador_Visual(false, "O número de série não existe e o produto associado a ele não foi", "informado, não sendo possível inventariá-lo.");
                        return false;
                    }
                }
                else
                {
                    /* Verificar se numero de serie pertence a mais de um produto, mesmo que estiver na restrição
                     */
                    if (objDataSet.Tables[0].Rows.Count > 1)
                    {
                        // More than one row means several products share this serial within the
                        // restricted query, so the code cannot tell which product to count.
                        Ajustar_Indicador_Visual(false, "Existe mais de um produto utilizando", "o mesmo número de série (" + sCodBar + ").");
                        return false;
                    }
                    else
                    {
                        if (!RG_Nao_Digitado(objConexao, sCodBar))
                            return false;
                        // RG_Sem_Restricao runs without the restriction and also checks the
                        // serial's situation. A blocked serial is left pending for F8.
                        if (!RG_Sem_Restricao(objConexao, sCodBar, objDataSet.Tables[0].Rows[0]["lote_prod_fkey"].ToString()))
                            return false;

                        // Loads the full product by ID so Registrar_Contagem and the success
                        // message can use its key, code, description and costs.
                        produto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                        produto.Pkey = objDataSet.Tables[0].Rows[0]["lote_prod_fkey"].ToString();
                        produto.Carregar_Para_Persistencia(eCarregar_Persistencia_Por.ID);
                    }
                }

                if (produto != null && !produto.Pkey.IsNullOrWhiteSpace())
                {
                    Exception objException = Registrar_Contagem(objConexao, produto, sCodBar);

                    if (objException == null)
                        Ajustar_Indicador_Visual(true, sCodBar + " - " + produto.Codigo, produto.Descricao);
                    else
                        Util.Erros.Processar_Erro(objException);
                }

                return true;
            }
            catch (Exception exception)
            {
                Util.Erros.Processar_Erro(exception);
                return false;
            }
            finally
            {
                // Detaches the shared connection from Almoxarifado before closing it, so no later
                // call reuses a closed connection.
                myInventario.Almoxarifado.Conexao = null;
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                this.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Returns null on success and rethrows on failure after rolling back. Example: a header
        /// already holding serials "A" and "B" becomes quantity 3 after "C" is added.
        /// </summary>
        private Exception Registrar_Contagem(ConexaoSqlClient objConexao, clsProduto produto, string sCodBar)
        {
            try
            {
                // Finds the count header for this product in this inventory. A blank result leads
                // to creating one.
                string Result = objConexao.Pegar_Campo("SELECT ivt1_pkey FROM Inventory_Count_1 WHERE ivt1_prod_fkey = '" + produto.Pkey + "' AND ivt1_inve_fkey = '" + myInventario.Pkey + "'").ToString();
                decimal Custo;

                // The cost comes from the warehouse average or from the product's replacement
                // cost, depending on the inventory's suggested-cost setting.
                if (myInventario.Custo_Sugerido == eInventario_Custo_Sugerido.Custo_Medio)
                    Custo = myInventario.Almoxarifado.Pegar_Custo_Medio(produto);
                else
                    Custo = produto.Pegar_Custo_Reposicao();


                // The transaction starts only after the lookups, so only the inserts and the
                // update are undone together.
                objConexao.Transacao_Begin();

                SQLEdit SQLEdit;
                if (Result.IsNullOrWhiteSpace())
                {
                    // Cria header da contagem
                    SQLEdit = new SQLEdit();
                    SQLEdit.AddNew("Inventory_Count_1", eType.Inclusao);
                    SQLEdit.Fd("ivt1_inve_fkey", myInventario.Pkey, eSQLEdit_DataType.Texto);
                    SQLEdit.Fd("ivt1_prod_fkey", produto.Pkey, eSQLEdit_DataType.Texto);
                    SQLEdit.Fd("ivt1_data_regi", "GETDATE()", eSQLEdit_DataType.Date);
                    SQLEdit.Fd("ivt1_coun_date", "GETDATE()", eSQLEdit_DataType.Date);
                    SQLEdit.Fd("ivt1_coun_qty", 1, eSQLEdit_DataType.Inteiro);
                    SQLEdit.Fd("ivt1_cuse_fkey", Util.Sessao.Sessao_Atual.Usuario.ID, eSQLEdit_DataType.Texto);
                    SQLEdit.Fd("ivt1_memo", string.Empty, eSQLEdit_DataType.Texto);
                    SQLEdit.Fd("ivt1_custo", Custo, eSQLEdit_DataType.Inteiro);
                    SQLEdit.CreateSQL();
                    objConexao.Executar_Sql(SQLEdit.SQL);
                    // Reads the key of the header just inserted, so the serial row below can point
                    // to it.
                    Result = objConexao.Pegar_Campo("SELECT ivt1_pkey FROM Inventory_Count_1 WHERE ivt1_prod_fkey = '" + produto.Pkey + "' AND ivt1_inve_fkey = '" + myInventario.Pkey + "'").ToString();
                }

                // Cria contagem numero de série (lote)
                SQLEdit = new SQLEdit();
                SQLEdit.AddNew("Inventory_Count_1_Lotes", eType.Inclusao);
                SQLEdit.Fd("ivt1l_ivt1_pkey", Result, eSQLEdit_DataType.Inteiro);
                SQLEdit.Fd("ivt1l_lote_numero", sCodBar, eSQLEdit_DataType.Texto);
                SQLEdit.Fd("ivt1l_lote_saldo", 1, eSQLEdit_DataType.Inteiro);
                SQLEdit.Fd("ivt1l_lote_validade", "NULL", eSQLEdit_DataType.Date);
                SQLEdit.CreateSQL();
                objConexao.Executar_Sql(SQLEdit.SQL);

                StringBuilder Texto = new StringBuilder();
                Texto.AppendLine("UPDATE Inventory_Count_1");
                // Recomputes the header quantity from its serial rows instead of adding 1. ISNULL
                // yields 0 when there are no rows.
                Texto.AppendLine("SET ivt1_coun_qty = ISNULL((SELECT SUM(ivt1l_lote_saldo) FROM Inventory_Count_1_Lotes WHERE ivt1l_ivt1_pkey = ivt1_pkey), 0)");
                Texto.AppendLine("WHERE ivt1_pkey = " + Result);
                objConexao.Executar_Sql(Texto.ToString());

                objConexao.Transacao_Commit(false);

                return null;
            }
            catch
            {
                // The rollback is guarded because a failure before Transacao_Begin, such as in the
                // cost lookup, leaves no transaction open.
                if (objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();
                throw;
            }
        }


        /// <summary>
        /// Both checks run without the inventory restriction. The first lists product codes sharing
        /// the serial, joined with " - ", for example "001 - 002". The second asks Inventario_Serie
        /// whether the serial's situation blocks counting.
        /// </summary>
        private bool RG_Sem_Restricao(ConexaoSqlClient objConexao, string sCodBar, string sProd_Pkey)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.AppendLine("SELECT STRING_AGG(RTRIM(LTRIM(prod_bar__code)), ' - ') AS Codigos");
            SQL.AppendLine("FROM Lote");
            SQL.AppendLine("INNER JOIN Product ON lote_prod_fkey = prod_pkey");
            SQL.AppendLine("WHERE lote_numero = '" + sCodBar.Replace("'", "''") + "'");
            SQL.AppendLine("GROUP BY lote_numero");
            SQL.AppendLine("HAVING COUNT(0) > 1");

            DataSet objDataSet = objConexao.Carregar_DataSet(SQL.ToString());
            if (objDataSet.Tables[0].Rows.Count > 0)
            {
                Ajustar_Indicador_Visual(false, "N° de Série " + sCodBar + " registrado em mais de um produto",
                    string.Format("Códigos: {0}", objDataSet.Tables[0].Rows[0]["Codigos"]));
                return false;
            }

            Inventario_Serie_Situacao Situacao = new Inventario_Serie(Util.Sessao.Sessao_Atual, objConexao).Pegar_Situacao(myInventario.Pkey, sCodBar, sProd_Pkey);
            if (Situacao.Bloqueia)
            {
                // Keeping the serial and product key here enables the button and lets F8 include
                // this exact piece with a justification.
                Definir_Serie_Barrada(sCodBar, sProd_Pkey);
                Ajustar_Indicador_Visual(false, Situacao.Mensagem_Linha_1, Situacao.Mensagem_Linha_2 + "\r\nA peça está aqui? Use Incluir com Justificativa (F8).");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Called from the Inventario setter. It shows a red warning when Contar_Exigem_Decisao
        /// returns more than zero and otherwise leaves the message unchanged. Errors are reported,
        /// not thrown, so the setter still completes.
        /// </summary>
        private void Alertar_Series_Exigem_Decisao()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                int Quantidade = new Inventario_Serie(Util.Sessao.Sessao_Atual, objConexao).Contar_Exigem_Decisao(myInventario.Pkey);
                if (Quantidade == 0)
                    return;
                memoEdit_Mensagem.Text = string.Format("ATENÇÃO: {0:N0} número(s) de série desta contagem exigem decisão.\r\n", Quantidade)
                    + "Aba Diferenças, Atualizar Grid: Remover da Contagem ou Manter com Justificativa.\r\n"
                    + "A contagem não encerra enquanto houver algum.";
                memoEdit_Mensagem.ForeColor = Color.FromArgb(192, 0, 0);
                svgImageBox_Alerta.SvgImage = svgImageCollection["highimportance"];
            }
            catch (Exception exception)
            {
                Util.Erros.Processar_Erro(exception);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Includes the serial blocked by the last read. Without one, it warns only when
        /// bAvisar_Sem_Barrado is true. The generic permission is checked before any justification
        /// is asked for.
        /// </summary>
        private void Incluir_Serie_Barrada(bool bAvisar_Sem_Barrado)
        {
            if (myBarrado_Serie.IsNullOrWhiteSpace())
            {
                if (bAvisar_Sem_Barrado)
                    Util.Mensagem.Exibir_Aviso("Esta ação vale para o número de série que acabou de ser barrado na leitura por não estar neste almoxarifado na data do inventário. Leia a etiqueta primeiro.");
                return;
            }
            // Local copies are needed because Definir_Serie_Barrada clears both fields further
            // down.
            string sSerie = myBarrado_Serie;
            string sProd_Pkey = myBarrado_Prod_Pkey;

            clsRestricoes oRestricoes = new clsRestricoes();
            oRestricoes.Adicionar(eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_INV_SERIE_MANTER");
            if (!oRestricoes.Validar(string.Empty, string.Empty, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()"))
                return;

            // Cancelling can return null, so ?? turns it into an empty string, and an empty answer
            // ends the action silently. The 15 appears only in the prompt, while
            // Validar_Justificativa applies the actual rule.
            string sJustificativa = (XtraInputBox.Show(string.Format("Por que o número de série {0} está neste almoxarifado? (mínimo de {1} caracteres)",
                sSerie, 15), "Incluir com Justificativa", string.Empty) ?? string.Empty).Trim();
            if (sJustificativa.Length == 0)
                return;
            Exception oExceptionValida = Inventario_Serie.Validar_Justificativa(sJustificativa);
            if (oExceptionValida != null)
            {
                Util.Erros.Processar_Erro(oExceptionValida);
                return;
            }

            this.CALTARIX_Trabalho_Iniciar();
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myInventario.Almoxarifado.Conexao = objConexao;

                // Checks again on this connection so a serial already in the count is not inserted
                // a second time.
                if (!RG_Nao_Digitado(objConexao, sSerie))
                    return;

                clsProduto produto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                produto.Pkey = sProd_Pkey;
                produto.Carregar_Para_Persistencia(eCarregar_Persistencia_Por.ID);

                // The count is committed before Manter runs. If Manter returns an error, the
                // counted row stays.
                Registrar_Contagem(objConexao, produto, sSerie);

                Exception objException = new Inventario_Serie(Util.Sessao.Sessao_Atual, objConexao).Manter(myInventario.Pkey, sSerie, sProd_Pkey, sJustificativa, false);
                // The pending serial is cleared whatever Manter returned, so a second F8 does
                // nothing until another read blocks a serial.
                Definir_Serie_Barrada(string.Empty, string.Empty);

                if (objException != null)
                {
                    this.CALTARIX_Trabalho_Descansar();
                    Util.Erros.Processar_Erro(objException);
                }
                else
                    Ajustar_Indicador_Visual(true, sSerie + " - " + produto.Codigo, produto.Descricao + " (mantido com justificativa)");

                CALTARIX_Codigo_Lido?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception exception)
            {
                Util.Erros.Processar_Erro(exception);
            }
            finally
            {
                myInventario.Almoxarifado.Conexao = null;
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                this.CALTARIX_Trabalho_Descansar();
            }
        }
        /// <summary>
        /// Searches every counted serial row of this inventory, for any product. It reports the
        /// first product found and returns false when the serial is already present.
        /// </summary>
        private bool RG_Nao_Digitado(ConexaoSqlClient objConexao, string sCodBar)
        {
            StringBuilder SQL = new StringBuilder();
            SQL.AppendLine("SELECT RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code, prod_desc");
            SQL.AppendLine("FROM Inventory_Count_1_Lotes");
            SQL.AppendLine("INNER JOIN Inventory_Count_1 ON ivt1l_ivt1_pkey = ivt1_pkey");
            SQL.AppendLine("INNER JOIN Product ON ivt1_prod_fkey = prod_pkey");
            SQL.AppendLine("WHERE ivt1_inve_fkey = '" + myInventario.Pkey + "'");
            SQL.AppendLine("    AND ivt1l_lote_numero = '" + sCodBar.Replace("'", "''") + "'");

            DataSet objDataSet = objConexao.Carregar_DataSet(SQL.ToString());
            if (objDataSet.Tables[0].Rows.Count > 0)
            {
                Ajustar_Indicador_Visual(false, "Este número de série já foi inserido na contagem para o item:", string.Format("{0} - {1}",
                    objDataSet.Tables[0].Rows[0]["prod_bar__code"], objDataSet.Tables[0].Rows[0]["prod_desc"]));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Example message: "14:05:09 - NÃO ENCONTRADO" followed by the second line. Success also
        /// updates the last-success box. Every call clears the input and ends the busy state, so
        /// callers can return right after it.
        /// </summary>
        private void Ajustar_Indicador_Visual(bool bSucesso, string sLinha_01, string sLinha_02)
        {
            memoEdit_Mensagem.Text = string.Format("{0:HH:mm:ss} - {1}\r\n{2}", DateTime.Now, sLinha_01, sLinha_02);

            if (bSucesso)
            {
                memoEdit_Mensagem.ForeColor = Color.Green;
                svgImageBox_Alerta.SvgImage = svgImageCollection["actions_checkcircled"];
                textEdit_Ultimo.Text = sLinha_01 + " " + sLinha_02;
            }
            else
            {
                memoEdit_Mensagem.ForeColor = Color.FromArgb(192, 0, 0);
                svgImageBox_Alerta.SvgImage = svgImageCollection["highimportance"];
            }

            textEdit_Barras.Text = string.Empty;
            this.CALTARIX_Trabalho_Descansar();
        }
    }
}
