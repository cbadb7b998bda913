/*
 * Drives the cascading selection on the product-order form: choosing a finish (acabamento) reloads
 * the coating (revestimento) list, choosing a coating reloads the dimension list, and choosing a
 * dimension fills height, width and depth. Each step can then ask clsProduto_Encomenda to refill
 * price, cost, lead time, IPI, discount, unit, designer, extra info, supplier reference and photo
 * for the current combination. The shared flag myCarregando holds back those price/photo lookups
 * and the description refresh while Carregar_Tela fills the whole form from a supplier record,
 * picked in a dialog or pasted from the clipboard. A photo already stored for the product is
 * cached in myProduto_Foto_Cadastro and put back after each lookup in this file, and the photo
 * buttons are enabled exactly when no stored photo exists or the product code starts with PD-.
 */
using CALTARIX;
using static BriveVan.Util;
using System;
using System.Data;
using CALTARIX.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing.Imaging;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using BriveVan.Objetos;
using DevExpress.XtraEditors.Controls;
using BriveVan.Componentes.Extensoes;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;

namespace BriveVan._Especifico.FENVETOR.Produto_Encomenda
{
    public partial class frmProduto_Encomenda : XtraForm
    {
        /// <summary>
        /// Runs when the fixed finish changes. It reloads coatings for supplier, product type, name
        /// and finish, then either loads dimensions straight away (no coatings) or waits for a
        /// coating choice.
        /// </summary>
        private void ComboBoxEdit_Acabamento_Fixo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Seeds the free-text finish with the chosen list text, so the user edits from the
            // selected finish instead of retyping it.
            textEdit_Acabamento_Variavel.Text = comboBoxEdit_Acabamento_Fixo.Text;

            // A negative index means no list item is chosen (cleared or typed text), so no lookup
            // is run; descriptions still refresh unless the form is loading.
            if (comboBoxEdit_Acabamento_Fixo.SelectedIndex < 0)
            {
                if (!myCarregando)
                    Atualizar_Descricoes();
                return;
            }

            // One connection serves every lookup below; all paths past this point reach
            // objConexao.Fechar() at the end of the handler.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            clsProduto_Encomenda.Carregar_Revestimento(
                objConexao,
                comboBoxEdit_Revestimento_Fixo,
                searchLookUpEdit_Fornecedor.EditValue.ToString(),
                searchLookUpEdit_Tipo_Produto.EditValue.ToString(),
                comboBoxEdit_Nome.Text,
                comboBoxEdit_Acabamento_Fixo.Text);

            //Apenas buscar as dimensões pré-cadastradas caso a seleção de acabamento seja especifica (Item no list para seleção)
            //Caso contrario a seleção será variável e a dimensão também deve ser digitada
            if (comboBoxEdit_Revestimento_Fixo.Properties.Items.Count == 0)
            {
                // Coating is passed as an empty string because this branch only runs when the
                // finish has no coatings.
                clsProduto_Encomenda.Carregar_Dimensoes(
                     objConexao,
                     comboBoxEdit_Dimensoes,
                     searchLookUpEdit_Fornecedor.EditValue.ToString(),
                     searchLookUpEdit_Tipo_Produto.EditValue.ToString(),
                     comboBoxEdit_Nome.Text,
                     comboBoxEdit_Acabamento_Fixo.Text,
                     string.Empty);

                // The edit style of the dimensions combo after loading decides the mode: Standard
                // unlocks the three measure fields for typing, any other style keeps them
                // read-only and fills them from a list item.
                if (comboBoxEdit_Dimensoes.Properties.TextEditStyle == TextEditStyles.Standard)
                {
                    Ajustar_Dimensoes(true);

                    string nome = string.Empty;
                    // The name is sent only when the name combo is list-only (DisableTextEditor);
                    // a freely typed name goes as an empty string.
                    if (comboBoxEdit_Nome.Properties.TextEditStyle == TextEditStyles.DisableTextEditor)
                        nome = comboBoxEdit_Nome.Text;

                    if (!myCarregando)
                    {
                        // Kept so Restaurar_Foto_Gravada can fall back to it when a stored photo
                        // exists but could not be decoded.
                        Image imagem_original = pictureEdit_Imagem.Image;
                        // Coating is empty and the three measures are 0 because neither has been
                        // chosen yet on this path.
                        clsProduto_Encomenda.Carregar_Preco_Custo_Prazo_Foto
                            (
                            objConexao,
                            evranoTextEditNumero_Preco,
                            evranoTextEditNumero_Custo,
                            evranoTextEditNumero_Entrega,
                            evranoTextEditNumero_IPI,
                            Desconto,
                            pictureEdit_Imagem,
                            comboBoxEdit_UN,
                            searchLookUpEdit_Fornecedor.EditValue.ToString(),
                            searchLookUpEdit_Tipo_Produto.EditValue.ToString(),
                            nome,
                            comboBoxEdit_Acabamento_Fixo.Text,
                            string.Empty,
                            0,
                            0,
                            0,
                            comboBoxEdit_Designer,
                            textEdit_Info_Adicional,
                            textEdit_ref_Fornecedor);
                        // Puts the stored product photo back over whatever image the lookup
                        // loaded.
                        Restaurar_Foto_Gravada(imagem_original);

                    }
                }
                else
                {
                    Ajustar_Dimensoes(false);
                }
            }
            else
            {
                // With coatings available, dimensions depend on the coating choice, so the field
                // is cleared and locked to list mode until a coating is picked.
                Resetar_Campo_Dimensoes();
                Ajustar_Dimensoes(false);
            }

            objConexao.Fechar();

            if (!myCarregando)
                Atualizar_Descricoes();
        }

        /// <summary>
        /// Runs when the fixed coating changes; loads dimensions for the coating and then refills
        /// price, cost, lead time and photo.
        /// </summary>
        private void ComboBoxEdit_Revestimento_Fixo_SelectedIndexChanged(object sender, EventArgs e)
        {
            textEdit_Revestimento_Variavel.Text = comboBoxEdit_Revestimento_Fixo.Text;

            if (comboBoxEdit_Revestimento_Fixo.SelectedIndex < 0)
            {
                if (!myCarregando)
                    Atualizar_Descricoes();
                return;
            }

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            //NA nova regra se ele possui cadastro inclusive com o acabamento, é necessário passar ele também para buscar as dimensões, então possuindo acabamento já cadastrado, ele passa como referencia.
            if (comboBoxEdit_Acabamento_Fixo.Properties.TextEditStyle == TextEditStyles.Standard)
            {
                // A finish typed freely (Standard style) is not a registered value, so it is sent
                // as an empty string and only the coating narrows the dimensions.
                clsProduto_Encomenda.Carregar_Dimensoes(
                    objConexao,
                    comboBoxEdit_Dimensoes,
                    searchLookUpEdit_Fornecedor.EditValue.ToString(),
                    searchLookUpEdit_Tipo_Produto.EditValue.ToString(),
                    comboBoxEdit_Nome.Text,
                    string.Empty,
                    comboBoxEdit_Revestimento_Fixo.Text);

            }
            else
            {
                clsProduto_Encomenda.Carregar_Dimensoes(
                    objConexao,
                    comboBoxEdit_Dimensoes,
                    searchLookUpEdit_Fornecedor.EditValue.ToString(),
                    searchLookUpEdit_Tipo_Produto.EditValue.ToString(),
                    comboBoxEdit_Nome.Text,
                    comboBoxEdit_Acabamento_Fixo.Text,
                    comboBoxEdit_Revestimento_Fixo.Text);
            }

            // Same rule as in the finish handler: Standard style after loading means free typing
            // of measures, otherwise list selection.
            if (comboBoxEdit_Dimensoes.Properties.TextEditStyle == TextEditStyles.Standard)
            {
                Ajustar_Dimensoes(true);
            }
            else
            {
                Ajustar_Dimensoes(false);
            }

            //A sellib as vezes limpa o valor ao mudar o campo, por isso precisamos ler ele novamente
            string nome = string.Empty;
            if (comboBoxEdit_Nome.Properties.TextEditStyle == TextEditStyles.DisableTextEditor)
                nome = comboBoxEdit_Nome.Text;

            // Like the name, the finish is only sent when its combo is list-only; a typed finish
            // goes empty.
            string acabamento = string.Empty;
            if (comboBoxEdit_Acabamento_Fixo.Properties.TextEditStyle == TextEditStyles.DisableTextEditor)
                acabamento = comboBoxEdit_Acabamento_Fixo.Text;

            if (!myCarregando)
            {
                Image imagem_original = pictureEdit_Imagem.Image;
                // Measures go as 0 here; the dimension handler repeats this lookup with the real
                // values once a dimension is picked.
                clsProduto_Encomenda.Carregar_Preco_Custo_Prazo_Foto
                    (
                    objConexao,
                    evranoTextEditNumero_Preco,
                    evranoTextEditNumero_Custo,
                    evranoTextEditNumero_Entrega,
                    evranoTextEditNumero_IPI,
                    Desconto,
                    pictureEdit_Imagem,
                    comboBoxEdit_UN,
                    searchLookUpEdit_Fornecedor.EditValue.ToString(),
                    searchLookUpEdit_Tipo_Produto.EditValue.ToString(),
                    nome,
                    acabamento,
                    comboBoxEdit_Revestimento_Fixo.Text,
                    0,
                    0,
                    0,
                    comboBoxEdit_Designer,
                    textEdit_Info_Adicional,
                    textEdit_ref_Fornecedor);
                Restaurar_Foto_Gravada(imagem_original);
            }

            objConexao.Fechar();

            if (!myCarregando)
                Atualizar_Descricoes();
        }

        /// <summary>
        /// Runs when a preset dimension is picked; copies its measures into the numeric fields and
        /// refreshes price, cost, lead time and photo for the full combination.
        /// </summary>
        private void ComboBoxEdit_Dimensoes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEdit_Dimensoes.SelectedIndex < 0)
            {
                if (!myCarregando)
                    Atualizar_Descricoes();
                return;
            }

            // Each of name, finish and coating is sent only when its combo is list-only, so typed
            // values never reach the lookup.
            string nome = string.Empty;
            if (comboBoxEdit_Nome.Properties.TextEditStyle == TextEditStyles.DisableTextEditor)
                nome = comboBoxEdit_Nome.Text;

            string acabamento = string.Empty;
            if (comboBoxEdit_Acabamento_Fixo.Properties.TextEditStyle == TextEditStyles.DisableTextEditor)
                acabamento = comboBoxEdit_Acabamento_Fixo.Text;

            string revestimento = string.Empty;
            if (comboBoxEdit_Revestimento_Fixo.Properties.TextEditStyle == TextEditStyles.DisableTextEditor)
                revestimento = comboBoxEdit_Revestimento_Fixo.Text;

            // Each dimension list item carries a clsDimensoes in its Objeto; the three measures
            // are copied even while loading, so the fields match the item chosen.
            clsDimensoes medida = (comboBoxEdit_Dimensoes.CALTARIX_Pegar_Item().Objeto as clsDimensoes);
            evranoTextEditNumero_Altura.Valor = medida.Altura;
            evranoTextEditNumero_Largura.Valor = medida.Largura;
            evranoTextEditNumero_Profundidade.Valor = medida.Profundidade;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            //Este não é carregando pois se o usuario mudar a dimensão, pode ser que devido às provas, a cor também mudou (considerando que ele esqueceu de mudar), então faz sentido carregar a foto
            if (!myCarregando)
            {
                Image imagem_original = pictureEdit_Imagem.Image;
                // Note the argument order for the measures: height, depth, then width.
                clsProduto_Encomenda.Carregar_Preco_Custo_Prazo_Foto(
                    objConexao,
                    evranoTextEditNumero_Preco,
                    evranoTextEditNumero_Custo,
                    evranoTextEditNumero_Entrega,
                    evranoTextEditNumero_IPI,
                    Desconto,
                    pictureEdit_Imagem,
                    comboBoxEdit_UN,
                    searchLookUpEdit_Fornecedor.EditValue.ToString(),
                    searchLookUpEdit_Tipo_Produto.EditValue.ToString(),
                    nome,
                    acabamento,
                    revestimento,
                    medida.Altura,
                    medida.Profundidade,
                    medida.Largura,
                    comboBoxEdit_Designer,
                    textEdit_Info_Adicional,
                    textEdit_ref_Fornecedor);
                Restaurar_Foto_Gravada(imagem_original);
            }

            // The connection is closed even when myCarregando skipped the lookup.
            objConexao.Fechar();

            if (!myCarregando)
                Atualizar_Descricoes();
        }

        /// <summary>
        /// Switches the measure entry between two modes and always zeroes height, width and depth
        /// first, so values from a previous combination never survive a mode change.
        /// </summary>
        private void Ajustar_Dimensoes(bool bDigitacao_Livre)
        {
            //Zerar os campos para que recebam o
            //Sempre que necessãrio eles serão preenchidos
            evranoTextEditNumero_Largura.Valor = 0;
            evranoTextEditNumero_Profundidade.Valor = 0;
            evranoTextEditNumero_Altura.Valor = 0;

            // Free-typing mode: the three numeric fields become editable and the dimensions combo
            // is locked and emptied, since no preset applies.
            if (bDigitacao_Livre)
            {
                evranoTextEditNumero_Largura.ReadOnly = false;
                evranoTextEditNumero_Profundidade.ReadOnly = false;
                evranoTextEditNumero_Altura.ReadOnly = false;

                comboBoxEdit_Dimensoes.ReadOnly = true;
                comboBoxEdit_Dimensoes.Properties.TextEditStyle = TextEditStyles.Standard;

                // Clearing both index and text leaves no stale preset shown beside typed measures.
                comboBoxEdit_Dimensoes.SelectedIndex = -1;
                comboBoxEdit_Dimensoes.Text = string.Empty;
            }
            else
            {
                // List mode: measures come only from the selected preset, so the numeric fields
                // are locked and the selection is reset to none.
                evranoTextEditNumero_Largura.ReadOnly = true;
                evranoTextEditNumero_Profundidade.ReadOnly = true;
                evranoTextEditNumero_Altura.ReadOnly = true;

                //Essa faz com que o campo receba o readonly pois não pode receber durante carregamento como "true"
                //Isso apaga tb o valor cadastrado, por isso precisamos ler novamente
                comboBoxEdit_Dimensoes.ReadOnly = false;
                comboBoxEdit_Dimensoes.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                comboBoxEdit_Dimensoes.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Enables or disables all four photo buttons together from the cached flag
        /// myProduto_Possui_Foto_Gravada and the product code.
        /// </summary>
        private void Atualizar_Botoes_Foto()
        {
            // Não possui foto no cadastro, ou código de produto inicia com PD-, então deverá ter a opção de carregar fotos
            bool habilitar_botoes = !myProduto_Possui_Foto_Gravada || Produto_Codigo_Inicia_Com_PD();

            simpleButton_Foto_Limpar.Enabled = habilitar_botoes;
            simpleButton_Foto_Add_Disco.Enabled = habilitar_botoes;
            simpleButton_Foto_Add_Galeria.Enabled = habilitar_botoes;
            simpleButton_Colar_Imagem.Enabled = habilitar_botoes;
        }

        private bool Produto_Codigo_Inicia_Com_PD()
        {
            // Trimmed and case-insensitive: " pd-0042 " gives true, while "XPD-1" gives false
            // because the prefix must start the code.
            return textEdit_Codigo.Text.Trim().StartsWith("PD-", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Answers directly from the database rather than from the cache: a blank key returns false
        /// without querying; otherwise the small picture column is read and a blank text result
        /// counts as no photo.
        /// </summary>
        private bool Produto_Possui_Foto_Gravada(ConexaoSqlClient objConexao)
        {
            if (myProduto.Pkey.IsNullOrWhiteSpace())
                return false;

            // Single quotes in the key are doubled so the value fits inside the quoted SQL
            // literal.
            return !((objConexao.Pegar_Campo("SELECT prod_picture_small FROM Product WHERE prod_pkey = '" + myProduto.Pkey.Replace("'", "''") + "'", null)).ToString().IsNullOrWhiteSpace());
        }

        /// <summary>
        /// Re-applies the stored product photo after a lookup may have replaced the image; does
        /// nothing before the control has a window handle or when the product has no stored photo.
        /// </summary>
        private void Restaurar_Foto_Gravada(Image objImagem_Original)
        {
            if (!pictureEdit_Imagem.IsHandleCreated)
                return;

            // A fresh Bitmap copy is assigned so the control never holds the cached image itself;
            // when the cache is null (stored bytes failed to decode) the image from before the
            // lookup is restored.
            if (myProduto_Possui_Foto_Gravada)
                pictureEdit_Imagem.Image = (myProduto_Foto_Cadastro == null) ? objImagem_Original : new Bitmap(myProduto_Foto_Cadastro);
        }

        /// <summary>
        /// Reads the product's small picture, sets the flag and cache used by
        /// Restaurar_Foto_Gravada and Atualizar_Botoes_Foto, shows the photo when possible, and
        /// finally updates the photo buttons.
        /// </summary>
        private void Carregar_Foto_Produto_Cadastro(ConexaoSqlClient objConexao)
        {
            // A null key is treated as empty and quotes are doubled before building the query.
            DataSet ds = objConexao.Carregar_DataSet("SELECT prod_picture_small FROM Product WHERE prod_pkey = '" + (myProduto.Pkey ?? string.Empty).Replace("'", "''") + "'");

            object picture = DBNull.Value;
            // No table or no row leaves DBNull, which is treated the same as a row with no
            // picture.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                picture = ds.Tables[0].Rows[0]["prod_picture_small"];

            myProduto_Possui_Foto_Gravada = !picture.Equals(DBNull.Value);
            // The cache is cleared before decoding, so a failed decode leaves it null while the
            // flag still says a photo is stored.
            myProduto_Foto_Cadastro = null;
            if (myProduto_Possui_Foto_Gravada)
            {
                try
                {
                    // The column value is cast to a byte array and decoded with GDI+; copying into
                    // a new Bitmap detaches the cache from the stream and source image, both of
                    // which are disposed by the using blocks.
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])picture))
                    {
                        using (Image img = Image.FromStream(ms))
                        {
                            myProduto_Foto_Cadastro = new Bitmap(img);
                            // The control receives its own copy, separate from the cache, and only
                            // once it has a handle.
                            if (pictureEdit_Imagem.IsHandleCreated)
                                pictureEdit_Imagem.Image = new Bitmap(myProduto_Foto_Cadastro);
                        }
                    }
                }
                catch
                {
                    // Any decode error just blanks the picture; the flag stays true so the buttons
                    // remain locked for a product with stored bytes.
                    if (pictureEdit_Imagem.IsHandleCreated)
                        pictureEdit_Imagem.Image = null;
                }
            }
            else
            {
                if (pictureEdit_Imagem.IsHandleCreated)
                    pictureEdit_Imagem.Image = null;
            }

            // Runs on every path, so button state always matches the flag just computed.
            Atualizar_Botoes_Foto();
        }

        /// <summary>
        /// Opens the image browser and, on OK, loads the chosen file into the picture; a file that
        /// cannot be loaded is ignored and the current image stays.
        /// </summary>
        private void SimpleButton_Foto_Add_Galeria_Click(object sender, EventArgs e)
        {
            Navegador_Imagens.frmNavegador_Imagens objNavegador = new Navegador_Imagens.frmNavegador_Imagens();

            if (objNavegador.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    pictureEdit_Imagem.Image = Image.FromFile(objNavegador.CALTARIX_Imagem_Selecionada);
                }
                catch { }
            }

        }
        /// <summary>
        /// Shared text handler; descriptions are rebuilt on each edit except while the form is
        /// being filled.
        /// </summary>
        private void TextEdit_TextChanged(object sender, EventArgs e)
        {
            if (!myCarregando)
                Atualizar_Descricoes();
        }

        /// <summary>
        /// Lets the user pick a supplier record in the search form (opened with true) and, on OK,
        /// fills the whole form from the returned properties.
        /// </summary>
        private void SimpleButton_Planilha_Fornecedor_Click(object sender, EventArgs e)
        {
            frmBuscar_Fornecedores objForm = new frmBuscar_Fornecedores(true);

            if (objForm.ShowDialog() == DialogResult.OK)
            {
                Carregar_Tela(objForm.Fornecedor_Codigo,
                objForm.Tipo_Produto_ID,
                objForm.Nome,
                objForm.Acabamento_Fixo,
                objForm.Acabamento_Variavel,
                objForm.Revestimento_Fixo,
                objForm.Revestimento_Variavel,
                objForm.Largura,
                objForm.Altura,
                objForm.Profundidade,
                objForm.Designer,
                objForm.Info_Adicional,
                objForm.Ref_Fornecedor,
                objForm.Linha_Produto_ID,
                objForm.Prazo,
                objForm.Preco,
                objForm.Custo,
                objForm.Unidade,
                objForm.IPI,
                objForm.Desconto);
            }
        }

        /// <summary>
        /// Fills the form from a supplier record copied elsewhere: clipboard text must be
        /// "ATMOS;&lt;id&gt;", and the id is looked up through a stored procedure.
        /// </summary>
        private void SimpleButton_Colar_Click(object sender, EventArgs e)
        {
            string conteudo_colado = string.Empty;
            try
            {
                // Busca as informações na memória
                conteudo_colado = Clipboard.GetText();

                // "ATMOS;1234" gives "1234"; text without a semicolon fails the first check;
                // exactly "ATMOS" passes it but indexing [1] throws, which the catch turns into an
                // empty string.
                if (conteudo_colado.Split(';')[0] == "ATMOS")
                    conteudo_colado = conteudo_colado.Split(';')[1];
                else
                    conteudo_colado = string.Empty;
            }
            catch
            {
                conteudo_colado = string.Empty;
            }

            if (conteudo_colado.IsNullOrWhiteSpace())
            {
                Mensagem.Exibir_Aviso("Nenhum registro válido foi encontrado para colagem");
                return;
            }

            // Busy state starts here and is ended on both the not-found return and the normal end.
            this.CALTARIX_Trabalho_Iniciar();

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            Stored_Procedure objProcedimento = new Stored_Procedure("sp_FENVETOR_frmBuscar_Fornecedores_Atualizar_Grid_V2");
            // The pasted text is passed as-is for an Int parameter.
            objProcedimento.Adicionar_Parametro("@artzpg_id", SqlDbType.Int, conteudo_colado, false);
            objConexao.Carregar_Stored_Procedure(objProcedimento);

            // Closing before reading is possible because the rows are already held in
            // Retorno_DataSet.
            objConexao.Fechar();

            // An empty first table means the id no longer exists, so the user is told to refresh
            // the supplier list and copy again.
            if (objProcedimento.Retorno_DataSet.Tables[0].Rows.Count == 0)
            { 
                this.CALTARIX_Trabalho_Descansar();
                Mensagem.Exibir_Aviso("O registro copiado não foi encontrado e talvez ele tenha sido excluído. Por favor, atualizae a lista de fornecedores e copie novamente");
                return;
            }

            DataRow linha = objProcedimento.Retorno_DataSet.Tables[0].Rows[0];

            // Maps the procedure's columns onto Carregar_Tela parameters; numeric columns go
            // through Convert, the others through ToString.
            Carregar_Tela(linha["dist_code"].ToString(),
                linha["tipr_pkey"].ToString(),
                linha["Nome"].ToString(),
                linha["fenvetor_progu_acabamento_fixo"].ToString(),
                linha["fenvetor_progu_acabamento_variavel"].ToString(),
                linha["fenvetor_progu_revestimento_fixo"].ToString(),
                linha["fenvetor_progu_revestimento_variavel"].ToString(),
                Convert.ToDecimal(linha["Largura"]),
                Convert.ToDecimal(linha["Altura"]),
                Convert.ToDecimal(linha["Profundidade"]),
                linha["Designer"].ToString(),
                linha["Info_Adicional"].ToString(),
                linha["Ref_Fornecedor"].ToString(),
                linha["lnprd_id"].ToString(),
                Convert.ToInt32(linha["fenvetor_progu_prazo"]),
                Convert.ToDecimal(linha["Preco"]),
                Convert.ToDecimal(linha["fenvetor_progu_custo"]),
                linha["fenvetor_progu_unidade"].ToString(),
                Convert.ToDecimal(linha["fenvetor_perc_ipi"]),
                Convert.ToDecimal(linha["fenvetor_perc_desconto"]));

            this.CALTARIX_Trabalho_Descansar();
        }
        /// <summary>
        /// Uses the same "ATMOS;&lt;value&gt;" clipboard format as the record paste, but here the
        /// second part is a file path to load as the product image.
        /// </summary>
        private void SimpleButton_Colar_Imagem_Click(object sender, EventArgs e)
        {
            string caminho_imagem = string.Empty;
            try
            {
                // Busca as informações na memória
                caminho_imagem = Clipboard.GetText();

                if (caminho_imagem.Split(';')[0] == "ATMOS")
                    caminho_imagem = caminho_imagem.Split(';')[1];
                else
                    caminho_imagem = string.Empty;
            }
            catch
            {
                caminho_imagem = string.Empty;
            }

            if (caminho_imagem.IsNullOrWhiteSpace())
            {
                Mensagem.Exibir_Aviso("Nenhuma imagem válida foi encontrada para colagem");
                return;
            }

            // The busy indicator on the picture is ended on both success and failure, and the
            // failure message shows the path and the exception text.
            try
            {
                pictureEdit_Imagem.CALTARIX_Trabalho_Iniciar();

                pictureEdit_Imagem.Image = Image.FromFile(caminho_imagem);

                pictureEdit_Imagem.CALTARIX_Trabalho_Descansar();
            }
            catch (Exception ex)
            {
                pictureEdit_Imagem.CALTARIX_Trabalho_Descansar();

                Mensagem.Exibir_Aviso("Não foi possivel carregar a imagem " + caminho_imagem + " devido ao erro abaixo\r\n\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Fills every field from one supplier record with myCarregando set, so combo and text
        /// handlers fired by these assignments still reload their lists but skip the price/photo
        /// lookups and description refreshes.
        /// </summary>
        private void Carregar_Tela(
            string Fornecedor_Codigo,
            string Tipo_Produto_ID,
            string Nome,
            string Acabamento_Fixo,
            string Acabamento_Variavel,
            string Revestimento_Fixo,
            string Revestimento_Variavel,
            decimal Largura,
            decimal Altura,
            decimal Profundidade,
            string Designer,
            string Info_Adicional,
            string Ref_Fornecedor,
            string Linha_Produto_ID,
            int Prazo,
            decimal Preco,
            decimal Custo,
            string Unidade,
            decimal IPI,
            decimal Desconto
            )
        {
            myCarregando = true;

            // The lookup's key is built by prepending "01" to the supplier code.
            searchLookUpEdit_Fornecedor.EditValue = "01" + Fornecedor_Codigo;

            // A blank id clears the lookup instead of assigning an empty string.
            if (!Tipo_Produto_ID.IsNullOrWhiteSpace())
            {
                searchLookUpEdit_Tipo_Produto.EditValue = Tipo_Produto_ID;
            }
            else
            {
                searchLookUpEdit_Tipo_Produto.EditValue = null;
            }

            comboBoxEdit_Nome.Text = Nome;

            comboBoxEdit_Acabamento_Fixo.Text = Acabamento_Fixo;
            // Variable text is fixed plus variable joined by a space and trimmed: "A" and "B" give
            // "A B", "A" and "" give "A", "" and "B" give "B".
            textEdit_Acabamento_Variavel.Text = (Acabamento_Fixo + " " + Acabamento_Variavel).Trim();

            comboBoxEdit_Revestimento_Fixo.Text = Revestimento_Fixo;
            textEdit_Revestimento_Variavel.Text = (Revestimento_Fixo + " " + Revestimento_Variavel).Trim();

            // Any positive measure selects list mode; only when all three are 0 (or less) does
            // free typing apply.
            if ((Largura > 0 || Altura > 0) || Profundidade > 0)
            {
                // Ajustar_Dimensoes(false) zeroes and locks the fields first; the loop then picks
                // the first item whose width, height and depth all equal the incoming values, and
                // if none matches the combo stays at index -1.
                Ajustar_Dimensoes(false);
                for (int i = 0; i < comboBoxEdit_Dimensoes.Properties.Items.Count; i++)
                {
                    // Assumes every dimension item is a CALTARIX.Dicionario whose Objeto is a
                    // clsDimensoes, as in the dimension handler.
                    CALTARIX.Dicionario item = this.comboBoxEdit_Dimensoes.Properties.Items[i] as CALTARIX.Dicionario;
                    clsDimensoes medida = item.Objeto as clsDimensoes;
                    if (medida.Largura == Largura &&
                        medida.Altura == Altura &&
                        medida.Profundidade == Profundidade)
                    {
                        comboBoxEdit_Dimensoes.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
            {
                Ajustar_Dimensoes(true);
            }

            this.comboBoxEdit_Designer.Text = Designer;
            textEdit_Info_Adicional.Text = Info_Adicional;
            textEdit_ref_Fornecedor.Text = Ref_Fornecedor;

            if (!Linha_Produto_ID.IsNullOrWhiteSpace())
            {
                searchLookUpEdit_Linha_Produto.EditValue = Linha_Produto_ID;
            }
            else
            {
                searchLookUpEdit_Linha_Produto.EditValue = null;
            }
            //Se ele tiver no cadastro um prazo, ele será travado, caso contrario ele sera habilitado
            if (Prazo > 0)
            {
                evranoTextEditNumero_Entrega.Valor = Prazo;
                evranoTextEditNumero_Entrega.ReadOnly = true;
            }
            else
            {
                // With no positive lead time the field is only unlocked; its current value is left
                // unchanged.
                evranoTextEditNumero_Entrega.ReadOnly = false;
            }

            evranoTextEditNumero_Preco.Tag = Preco;
            evranoTextEditNumero_Preco.Valor = Preco;

            evranoTextEditNumero_Custo.Valor = Custo;
            evranoTextEditNumero_IPI.Valor = IPI;
            this.Desconto.dDesconto = Desconto;

            // Normalizes the unit text before positioning the combo: "M²" becomes "M2", "M"
            // becomes "MT", anything else passes unchanged.
            string destino_unidade = Unidade;
            if (destino_unidade == "M²")
                destino_unidade = "M2";

            if (destino_unidade == "M")
                destino_unidade = "MT";

            comboBoxEdit_UN.CALTARIX_Posicionar_Item(destino_unidade, -1);

            // Called explicitly because every handler skipped it while myCarregando was true.
            Atualizar_Descricoes();

            // Cleared only after all fields are set, so later edits trigger lookups and
            // description refreshes again.
            myCarregando = false;
        }
    }
}
