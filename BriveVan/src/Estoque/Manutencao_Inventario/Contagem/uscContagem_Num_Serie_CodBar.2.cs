/*
 * Handles scanner reads of serial numbers for an inventory count. Pressing Enter in the barcode
 * box runs Ler_Codigo_Barras, which checks the text and finds the serial's product, or asks the
 * user for one when new serials are allowed. The serial then passes through RG_Nao_Digitado and
 * RG_Sem_Restricao, and Registrar_Contagem records it. Every outcome is shown through
 * Ajustar_Indicador_Visual. One connection is opened per read and shared by all the helpers; it is
 * also attached to the inventory's warehouse while the read runs. Inventario and Data_Base must be
 * set before the first scan.
 */
using CALTARIX.Resources;
using BriveVan.Objetos;
using BriveVan.Objetos.Inventario;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Util;
using CALTARIX;
using CALTARIX.Extensions;

namespace BriveVan.Estoque.Manutencao_Inventario.Contagem
{
    public partial class uscContagem_Num_Serie_CodBar : DevExpress.XtraEditors.XtraUserControl
    {
        #region VARIÁVEIS

        /// <summary>
        /// Read by every helper without a null check, so Inventario must be assigned before the
        /// first scan.
        /// </summary>
        private clsInventario myInventario;

        #endregion

        #region ATRIBUTOS

        public clsInventario Inventario
        {
            get => myInventario;
            // The setter dereferences the value, so assigning null throws. It only ever hides the
            // new-serials item; nothing here makes the item visible again.
            set
            {
                myInventario = value;

                // Ocultar o campo "séries novas" se a contagem já estiver finalizada.
                if (myInventario.Data_Final_Contagem != DateTime.MinValue)
                    layoutControlItem_Serie_Nova.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Only the date part is used. RG_Sem_Restricao compares Kardex movements against 23:59:59
        /// of this day, so movements during the base day count as before the inventory.
        /// </summary>
        public DateTime Data_Base { get; set; }

        #endregion

        #region EVENTOS

        /// <summary>
        /// Raised only when a read returns true, after the box has been cleared. It carries no
        /// data.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Codigo_Lido;

        #endregion

        public uscContagem_Num_Serie_CodBar()
        {
            InitializeComponent();

            Inicializar_Componentes();

            // '\r' is the Enter key, which scanners also send at the end of a code. On any other
            // key the text simply accumulates.
            textEdit_Barras.KeyPress += (s, e) =>
            {
                if (e.KeyChar == '\r')
                {
                   
                    // Caso consiga bipar, limpar o campo principal
                    if (Ler_Codigo_Barras(textEdit_Barras.Text.Trim()))
                    {
                        textEdit_Barras.Text = string.Empty; 
                        CALTARIX_Codigo_Lido?.Invoke(this, EventArgs.Empty);
                    }
                }
            };
        }

        /// <summary>
        /// Sets the idle barcode picture. Ajustar_Indicador_Visual later replaces it with a success
        /// or warning icon.
        /// </summary>
        void Inicializar_Componentes()
        {
            //Imagem abaixo do Código de Barras
            svgImageBox_Alerta.SvgImage = (DevExpress.Utils.Svg.SvgImage)Icones_SVG.Barcode_1;
        }

        /// <summary>
        /// The new keyword hides Control.Focus. Calls made through this class's type move the
        /// cursor into the barcode box, while calls through a Control reference run only the base
        /// Focus.
        /// </summary>
        public new void Focus()
        {
            base.Focus();

            textEdit_Barras.Focus();
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; for example O'12
        /// becomes O''12. A null input stays null.
        /// </summary>
        static string Tratar_Aspas(string sTexto)
        {
            return sTexto?.Replace("'", "''");
        }

        /// <summary>
        /// Returns false on empty input, a wrong length, any rejected check or an exception.
        /// Returns true once the lookup and registration steps complete, with or without a product
        /// to register.
        /// </summary>
        bool Ler_Codigo_Barras(string sCodBar)
        {
            // Every exit ends the busy state: directly for empty input, through
            // Ajustar_Indicador_Visual for a wrong length, and in finally for the rest.
            this.CALTARIX_Trabalho_Iniciar();

            // Retira a quebra de linha do início e fim do código de barras,
            // que é alguma coisa que palavras chave do pistoleiro inserem.
            sCodBar = sCodBar.Trim();
            // Empty input is rejected without any message.
            if (sCodBar.Length == 0)
            {
                this.CALTARIX_Trabalho_Descansar();
                return false;
            }

            // O número de série deve ter 10 dígitos, salvo se a leitura sem restrição de tamanho estiver marcada.
            if (sCodBar.Length != 10 && !checkEdit_Tamanho_Livre.Checked)
            {
                Ajustar_Indicador_Visual(false, sCodBar, "NÚMERO DE SÉRIE INVÁLIDO.");
                return false;
            }

            BriveVan.Objetos.clsProduto produto = null;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The warehouse uses this connection for Pegar_Custo_Medio in Registrar_Contagem.
                // It is reset to null in finally.
                myInventario.Almoxarifado.Conexao = objConexao;

                StringBuilder sConsulta = new StringBuilder();
                // The product and family joins are there so that Restricao_WHERE, which is
                // appended with a leading AND and so must be a bare condition, can refer to their
                // columns when narrowing the lote rows.
                sConsulta.AppendLine("SELECT prod_bar__code, prod_desc, lote_prod_fkey");
                sConsulta.AppendLine("FROM Lote");
                sConsulta.AppendLine("INNER JOIN Product ON lote_prod_fkey = prod_pkey");
                sConsulta.AppendLine("INNER JOIN FamilyL3 ON prod_fal3_fkey = fal3_pkey");
                sConsulta.AppendLine("INNER JOIN FamilyL2 ON fal3_fal2_fkey = fal2_pkey");
                sConsulta.AppendLine("WHERE lote_numero = '" + Tratar_Aspas(sCodBar) + "'");
                if (!myInventario.Restricao_WHERE.IsNullOrWhiteSpace())
                    sConsulta.AppendLine("AND " + myInventario.Restricao_WHERE);

                // Obter o Lote do Código de Barras.
                DataSet dst = objConexao.Carregar_DataSet(sConsulta.ToString());
                // No rows means the serial is unknown, or it belongs to a product that the
                // restriction excludes.
                if (dst.Tables[0].Rows.Count == 0)
                {
                    // O número de série não está associado a nenhum produto,
                    // lidando com alguns cenários.
                    if (!checkEdit_Series_Novas.Checked)
                    {
                        if (myInventario.Restricao_WHERE.IsNullOrWhiteSpace())
                        {
                            // Sem restrição que envolva seleção de produtos, então,
                            // não deve chegar aqui sem ter o número de série confirmado.
                            Ajustar_Indicador_Visual(false, "NÃO ENCONTRADO", "O número de série não existe.");
                            return false;
                        }
                        Ajustar_Indicador_Visual(false, "O número de série não existe associado", "a algum produto que faça parte da restrição.");
                        return false;
                    }

                    // Até aqui, a série não existe e a contagem pode inserir séries novas se optar,
                    // então vai ter que perguntar da onde essa série saiu para saber o produto associado.

                    // Essa série já tinha sido bipada anteriormente?
                    if (!RG_Nao_Digitado(objConexao, sCodBar))
                        return false;

                    // Utilizar o recurso de seleção de produtos do CALTARIXFormularios.
                    CALTARIXFormularios frmPesquisa = new CALTARIXFormularios();
                    // A new serial skips the warehouse and Kardex checks of RG_Sem_Restricao. Its
                    // product is whatever the user picks in the search form, filtered by the same
                    // restriction.
                    if (!frmPesquisa.CALTARIX_Exibir_Buscar_Produto(out produto, myInventario.Restricao_WHERE))
                    {
                        // Recurso de seleção retornou que o produto não foi informado.
                        Ajustar_Indicador_Visual(false, "O número de série não existe e o produto associado a ele não foi", "informado, não sendo possível inventariá-lo.");
                        return false;
                    }
                }
                else
                {
                    // Há mais de um registro com o mesmo número de série?
                    if (dst.Tables[0].Rows.Count > 1)
                    {
                        // Isso não é para acontecer, entretanto há essa possibilidade.
                        Ajustar_Indicador_Visual(false, "Existe mais de um produto utilizando", $"o mesmo número de série ({sCodBar}).");
                        return false;
                    }

                    // A série já existe, mas, é a primeira vez que esta sendo inserida?
                    if (!RG_Nao_Digitado(objConexao, sCodBar))
                        return false;

                    // Não importa aonde ela reside, mas, ela pode sair do Almoxarifado da contagem?
                    if (!RG_Sem_Restricao(objConexao, sCodBar))
                        return false;

                    // Busca o registro.
                    produto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao) { Pkey = dst.Tables[0].Rows[0]["lote_prod_fkey"].ToString() };
                    // Only the key taken from lote_prod_fkey is set. This load by Pkey runs before
                    // the product is registered and its Codigo and Descricao are shown.
                    produto.Carregar_Para_Persistencia(clsProduto.eCarregar_Persistencia_Por.Pkey);
                }

                // Teve produto associado, independente de como ele foi obtido.
                if (produto != null && !produto.Pkey.IsNullOrWhiteSpace())
                {
                    // Registrar_Contagem writes inside its own transaction. An exception from it
                    // reaches the catch below, which reports it and returns false.
                    Exception objErro = Registrar_Contagem(objConexao, produto, sCodBar);
                    if (objErro == null)
                    {
                        // The success line shows the serial, a dash and the product code, and it
                        // also becomes the last-read text.
                        Ajustar_Indicador_Visual(true, sCodBar + " - " + produto.Codigo, produto.Descricao);
                    }
                    else
                    {
                        objErro.Processar_Erro(null);
                    }
                }

                // Also reached when there was no product with a key: nothing is written and no
                // message is shown, yet the box is cleared and the event is raised.
                return true;
            }
            catch (Exception ex)
            {
                ex.Processar_Erro(null);
                return false;
            }
            finally
            {
                // The order is: detach the connection from the warehouse, close it if it is open,
                // then end the busy state, even when a check already returned.
                myInventario.Almoxarifado.Conexao = null;

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                this.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Keeps one Inventory_Count_1 row per product and inventory, adds an
        /// Inventory_Count_1_Lotes row with balance 1 for the serial, then recomputes the line's
        /// quantity from its lotes. Example: a product already holding serials A and B has quantity
        /// 2, and reading C brings it to 3.
        /// </summary>
        Exception Registrar_Contagem(ConexaoSqlClient objConexao, clsProduto produto, string sCodBar)
        {
            try
            {
                // Deve salvar na tabela Inventory_Count_1.
                string inventory_count_1_pkey = objConexao.Pegar_Campo($"SELECT ivt1_pkey FROM Inventory_Count_1 WHERE ivt1_prod_fkey = '{produto.Pkey}' AND ivt1_inve_fkey = '{myInventario.Pkey}'", null).ToString();

                // The cost follows the inventory's suggested-cost setting, using the warehouse's
                // average cost or the product's replacement cost. It is stored only when a new
                // line is created.
                decimal custo = 0;
                if (myInventario.Custo_Sugerido == clsInventario.eInventario_Custo_Sugerido.Custo_Medio)
                    custo = myInventario.Almoxarifado.Pegar_Custo_Medio(produto);
                else
                    custo = produto.Pegar_Custo_Reposicao();

                // The line insert, the lote insert and the quantity update are committed or rolled
                // back together.
                objConexao.Transacao_Begin();

                // Criar o registro da contagem do produto
                if (inventory_count_1_pkey.IsNullOrWhiteSpace())
                {
                    SQLEdit objSql = new SQLEdit();
                    objSql.AddNew("Inventory_Count_1", SQLEdit.eType.Inclusao);
                    objSql.Fd("ivt1_inve_fkey", myInventario.Pkey, SQLEdit.eSQLEdit_DataType.Texto);
                    objSql.Fd("ivt1_prod_fkey", produto.Pkey, SQLEdit.eSQLEdit_DataType.Texto);
                    objSql.Fd("ivt1_data_regi", "GETDATE()", SQLEdit.eSQLEdit_DataType.Data_DataHora);
                    objSql.Fd("ivt1_coun_date", "GETDATE()", SQLEdit.eSQLEdit_DataType.Data_DataHora);
                    // This starting value is replaced by the recalculation below.
                    objSql.Fd("ivt1_coun_qty", 1, SQLEdit.eSQLEdit_DataType.Inteiro);
                    objSql.Fd("ivt1_cuse_fkey", Util.Sessao.Sessao_Atual.Usuario.ID, SQLEdit.eSQLEdit_DataType.Texto);
                    objSql.Fd("ivt1_memo", string.Empty, SQLEdit.eSQLEdit_DataType.Texto);
                    objSql.Fd("ivt1_custo", custo, SQLEdit.eSQLEdit_DataType.Inteiro);
                    objSql.CreateSQL();
                    objConexao.Executar_Sql(objSql.SQL);

                    // The key of the row just inserted is read again on the same connection inside
                    // the transaction, so the new row is visible to this query.
                    inventory_count_1_pkey = objConexao.Pegar_Campo($"SELECT ivt1_pkey FROM Inventory_Count_1 WHERE ivt1_prod_fkey = '{produto.Pkey}' AND ivt1_inve_fkey = '{myInventario.Pkey}'", null).ToString();
                }

                // Inserir o lote lido.
                SQLEdit objSql2 = new SQLEdit();
                objSql2.AddNew("Inventory_Count_1_Lotes", SQLEdit.eType.Inclusao);
                objSql2.Fd("ivt1l_ivt1_pkey", inventory_count_1_pkey, SQLEdit.eSQLEdit_DataType.Inteiro);
                objSql2.Fd("ivt1l_lote_numero", sCodBar, SQLEdit.eSQLEdit_DataType.Texto);
                // Each serial counts as one unit in the sum below.
                objSql2.Fd("ivt1l_lote_saldo", 1, SQLEdit.eSQLEdit_DataType.Inteiro);
                objSql2.Fd("ivt1l_lote_validade", "NULL", SQLEdit.eSQLEdit_DataType.Data_DataHora);
                objSql2.CreateSQL();
                objConexao.Executar_Sql(objSql2.SQL);

                // No Inventory_Count_1 o campo ivt1_coun_qty vai sumarizar a quantidade bipada da chave.
                StringBuilder sUpdate = new StringBuilder();
                sUpdate.AppendLine("UPDATE Inventory_Count_1");
                // The quantity is recomputed from every lote row instead of being incremented, and
                // ISNULL yields 0 when there are none. After each read the quantity therefore
                // equals the sum of the lote balances, whatever it held before.
                sUpdate.AppendLine("SET ivt1_coun_qty = ISNULL((SELECT SUM(ivt1l_lote_saldo) FROM Inventory_Count_1_Lotes WHERE ivt1l_ivt1_pkey = ivt1_pkey), 0)");
                sUpdate.AppendLine("WHERE ivt1_pkey = " + inventory_count_1_pkey);
                objConexao.Executar_Sql(sUpdate.ToString());

                objConexao.Transacao_Commit(false);
                return null;
            }
            catch
            {
                // Rollback runs only when a transaction is open. A failure in the key lookup or
                // the cost step happens before Transacao_Begin, so there is nothing to roll back.
                // The throw keeps the original stack.
                if (objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();

                throw;
            }

        }

        /// <summary>
        /// Runs four checks in order, and the first failure shows its message and returns false:
        /// the serial is held in another warehouse, it belongs to more than one product, its first
        /// movement here after the base day is an entry, or its last movement here before it is an
        /// exit.
        /// </summary>
        bool RG_Sem_Restricao(ConexaoSqlClient objConexao, string sCodBar)
        {
            // Saber se essa série se encontra em outro almoxarifado.
            StringBuilder sConsulta = new StringBuilder();
            sConsulta.AppendLine("SELECT almx_desc");
            sConsulta.AppendLine("FROM Lote_Almoxarifado");
            sConsulta.AppendLine("INNER JOIN Almoxarifados ON loax_almx_fkey = almx_pkey");
            sConsulta.AppendLine("WHERE");
            sConsulta.AppendLine("    loax_almx_fkey <> '" + myInventario.Almoxarifado.Pkey + "'");
            sConsulta.AppendLine("    AND loax_numero = '" + Tratar_Aspas(sCodBar) + "'");
            DataSet dst = objConexao.Carregar_DataSet(sConsulta.ToString());
            if (dst.Tables[0].Rows.Count > 0)
            {
                Ajustar_Indicador_Visual(false, "Este número de série está registrado em outro", $"almoxarifado [{dst.Tables[0].Rows[0]["almx_desc"]}] e não pode ser inserido.");
                return false;
            }

            // Saber se essa série está sendo utilizada em mais de um produto...
            sConsulta = new StringBuilder();
            // Lists the codes of every product sharing the serial. For example, products 100 and
            // 200 produce "100 - 200".
            sConsulta.AppendLine("SELECT STRING_AGG(RTRIM(LTRIM(prod_bar__code)), ' - ') AS Codigos");
            sConsulta.AppendLine("FROM Lote");
            sConsulta.AppendLine("INNER JOIN Product ON lote_prod_fkey = prod_pkey");
            sConsulta.AppendLine("WHERE lote_numero = '" + Tratar_Aspas(sCodBar) + "'");
            sConsulta.AppendLine("GROUP BY lote_numero");
            sConsulta.AppendLine("HAVING COUNT(0) > 1");
            dst = objConexao.Carregar_DataSet(sConsulta.ToString());
            if (dst.Tables[0].Rows.Count > 0)
            {
                Ajustar_Indicador_Visual(false, "N° de Série " + sCodBar + " registrado em mais de um produto", $"Códigos: {dst.Tables[0].Rows[0]["Codigos"]}");
                return false;
            }

            // Conferir Kardex.

            sConsulta = new StringBuilder();
            sConsulta.AppendLine("SELECT TOP 1 klot_tipo, moty_desc, kard_data");
            sConsulta.AppendLine("FROM Kardex_Lote");
            sConsulta.AppendLine("INNER JOIN Kardex on klot_kard_fkey = kard_pkey");
            sConsulta.AppendLine("INNER JOIN Moviment_Type ON kard_moty_fkey = moty_pkey");
            sConsulta.AppendLine("WHERE");
            sConsulta.AppendLine("    kard_data > '" + Data_Base.ToString("yyyy-MM-dd 23:59:59") + "'");
            sConsulta.AppendLine("    AND kard_almx_fkey = '" + myInventario.Almoxarifado.Pkey + "'");
            sConsulta.AppendLine("    AND klot_lote_numero_fkey = '" + Tratar_Aspas(sCodBar) + "'");
            // The ascending sort returns the earliest movement after the base day, with kard_orde
            // breaking ties on the same timestamp.
            sConsulta.AppendLine("ORDER BY kard_data ASC, kard_orde ASC");
            dst = objConexao.Carregar_DataSet(sConsulta.ToString());
            if (dst.Tables[0].Rows.Count > 0)
            {
                // Only an entry rejects the serial. If the first later movement is an exit, the
                // serial was in stock on the base day and passes.
                if (dst.Tables[0].Rows[0]["klot_tipo"].ToString() == "E")
                {
                    Ajustar_Indicador_Visual(false, "Este número de série ENTROU APÓS a data do inventário e não pode ser inserido.", $"Data da Inserção: {dst.Tables[0].Rows[0]["kard_data"]} - {dst.Tables[0].Rows[0]["moty_desc"]}");
                    return false;
                }
            }

            sConsulta = new StringBuilder();
            sConsulta.AppendLine("SELECT TOP 1 klot_tipo, moty_desc, kard_data");
            sConsulta.AppendLine("FROM Kardex_Lote");
            sConsulta.AppendLine("INNER JOIN Kardex on klot_kard_fkey = kard_pkey");
            sConsulta.AppendLine("INNER JOIN Moviment_Type ON kard_moty_fkey = moty_pkey");
            sConsulta.AppendLine("WHERE");
            sConsulta.AppendLine("    kard_data < '" + Data_Base.ToString("yyyy-MM-dd 23:59:59") + "'");
            sConsulta.AppendLine("    AND kard_almx_fkey = '" + myInventario.Almoxarifado.Pkey + "'");
            sConsulta.AppendLine("    AND klot_lote_numero_fkey = '" + Tratar_Aspas(sCodBar) + "'");
            // The descending sort returns the latest movement before the end of the base day.
            sConsulta.AppendLine("ORDER BY kard_data DESC, kard_orde DESC");
            dst = objConexao.Carregar_DataSet(sConsulta.ToString());
            if (dst.Tables[0].Rows.Count > 0)
            {
                // An exit means the serial had already left. An entry, or no movement at all, lets
                // it pass.
                if (dst.Tables[0].Rows[0]["klot_tipo"].ToString() == "S")
                {
                    Ajustar_Indicador_Visual(false, "Este número de série JÁ SAIU ANTES da data do inventário e não pode ser inserido.", $"Data da Inserção: {dst.Tables[0].Rows[0]["kard_data"]} - {dst.Tables[0].Rows[0]["moty_desc"]}");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Rejects a serial that is already in any count line of this inventory and names the
        /// product it was counted under. Both known and new serials go through this check.
        /// </summary>
        bool RG_Nao_Digitado(ConexaoSqlClient objConexao, string sCodBar)
        {
            StringBuilder sConsulta = new StringBuilder();
            sConsulta.AppendLine("SELECT RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code, prod_desc");
            sConsulta.AppendLine("FROM Inventory_Count_1_Lotes");
            sConsulta.AppendLine("INNER JOIN Inventory_Count_1 ON ivt1l_ivt1_pkey = ivt1_pkey");
            sConsulta.AppendLine("INNER JOIN Product ON ivt1_prod_fkey = prod_pkey");
            sConsulta.AppendLine("WHERE ivt1_inve_fkey = '" + myInventario.Pkey + "'");
            sConsulta.AppendLine("    AND ivt1l_lote_numero = '" + Tratar_Aspas(sCodBar) + "'");
            DataSet dst = objConexao.Carregar_DataSet(sConsulta.ToString());
            if (dst.Tables[0].Rows.Count > 0)
            {
                Ajustar_Indicador_Visual(false, "Este número de série já foi inserido na contagem para o item:", $"{dst.Tables[0].Rows[0]["prod_bar__code"]} - {dst.Tables[0].Rows[0]["prod_desc"]}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes a two-line message prefixed with the time as HH:mm:ss, then sets the colour and
        /// icon for success or failure. It always clears the barcode box and ends the busy state,
        /// so callers that return right after it need no cleanup of their own.
        /// </summary>
        private void Ajustar_Indicador_Visual(bool bSucesso, string sLinha_01, string sLinha_02)
        {
            memoEdit_Mensagem.Text = $"{DateTime.Now:HH:mm:ss} - {sLinha_01}\r\n{sLinha_02}";
            if (bSucesso)
            {
                memoEdit_Mensagem.ForeColor = System.Drawing.Color.Green;
                svgImageBox_Alerta.SvgImage = svgImageCollection["actions_checkcircled"];
                // Only successful reads are remembered here. A rejected read leaves the previous
                // last-read text in place.
                textEdit_Ultimo.Text = sLinha_01 + " " + sLinha_02;
            }
            else
            {
                memoEdit_Mensagem.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
                svgImageBox_Alerta.SvgImage = svgImageCollection["highimportance"];
            }

            // Clearing the box here means that after a rejection as well the next scan starts with
            // an empty field.
            textEdit_Barras.Text = string.Empty;

            this.CALTARIX_Trabalho_Descansar();
        }

    }
}
