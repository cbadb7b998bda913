using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BriveVan.Chat
{
    partial class uscChat_Conversa
    {
        internal Chat_Alvo Alvo => myAlvo;
        internal int Conversa_ID => myAlvo == null ? 0 : myAlvo.Conversa_ID;

        /// <summary> Indica se a janela deste componente esta aberta e o chat em tela. </summary>
        internal bool Exibindo
        {
            get => myExibindo;
            set
            {
                myExibindo = value;
                if (value)
                    Marcar_Lida_Se_Preciso();
            }
        }

        #region colar e editar

        private void MemoEdit_Texto_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Atalho_Busca(e))
                return;
            if (Colar_Arquivos(e))
                return;
            if (e.KeyCode == System.Windows.Forms.Keys.Return && !e.Shift && !e.Control && !e.Alt)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                Enviar();
                return;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Escape && (myEditando != null || myRespondendo != null))
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                Cancelar_Faixa();
                return;
            }
            //seta para cima com a caixa vazia edita a ultima propria
            if (e.KeyCode == System.Windows.Forms.Keys.Up && e.Modifiers == System.Windows.Forms.Keys.None && myEditando == null
                && string.IsNullOrEmpty(memoEdit_Texto.Text))
            {
                var fEditavel = myMensagens.LastOrDefault(m => Pode_Alterar(m));
                if (fEditavel != null)
                {
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    Iniciar_Edicao(fEditavel);
                }
            }
        }

        private async Task Enviar()
        {
            if (myEditando != null)
            {
                await Salvar_Edicao();
                return;
            }
            if (myEnviando || myAlvo == null || myAlvo.Conversa_ID == 0)
                return;
            var sTexto = (memoEdit_Texto.Text ?? string.Empty).Trim();
            if (myPendentes.Count > 0)
            {
                await Enviar_Arquivos(sTexto);
                return;
            }
            if (sTexto.Length == 0)
                return;
            myEnviando = true;
            simpleButton_Enviar.Enabled = false;
            try
            {
                var sUsuario_ID = Chat_Contexto.Usuario_ID;
                var iSessao_ID = Chat_Contexto.Sessao_ID;
                var iConversa_ID = myAlvo.Conversa_ID;
                var lstMencoes = Mencoes_Do_Texto(sTexto);
                var lResposta_ID = myRespondendo == null ? (long?)null : myRespondendo.ID;
                Negocios.Chat.Chat_Mensagem_Enviada objEnviada = null;
                var ex = await Task.Run(() =>
                    Chat_Contexto.Transporte.Enviar_Mensagem(sUsuario_ID, iConversa_ID, sTexto, lstMencoes, lResposta_ID, iSessao_ID, null, out objEnviada));
                if (ex != null)
                {
                    Mostrar_Erro(ex);
                    return;
                }
                memoEdit_Texto.EditValue = null;
                Cancelar_Resposta();
                await Receber_Novidade();
            }
            finally
            {
                myEnviando = false;
                simpleButton_Enviar.Enabled = true;
                Focar_Entrada();
            }
        }

        private List<string> Mencoes_Do_Texto(string sTexto)
             => myAlvo == null || myAlvo.Tipo != Negocios.Chat.Chat_Tipo_Conversa.Grupo ? null
                : Chat_Contexto.Mencoes(sTexto, myParticipantes);

        #endregion
        #region menciona

        /// <summary>
        ///     @ digitado em grupo abre a lista dos outros participantes para mencionar.
        /// </summary>
        private void MemoEdit_Texto_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar != '@' || myAlvo == null || myAlvo.Tipo != Negocios.Chat.Chat_Tipo_Conversa.Grupo)
                return;
            int iOutros = myParticipantes.Count(p => !string.Equals(p.Usuario_ID, Chat_Contexto.Usuario_ID,
                                                                    System.StringComparison.OrdinalIgnoreCase));
            if (iOutros == 0)
                return;
            BeginInvoke(new System.Action(Mostrar_Mencoes));
        }

        private void Mostrar_Mencoes()
        {
            DevExpress.Utils.Menu.DXPopupMenu objMenu = new DevExpress.Utils.Menu.DXPopupMenu();
            foreach (var p in myParticipantes
                              .Where(p => !string.Equals(p.Usuario_ID, Chat_Contexto.Usuario_ID,
                                         System.StringComparison.OrdinalIgnoreCase))
                              .OrderBy(p => p.Nome))
            {
                string sNome = Chat_Contexto.Nome_Exibicao(p.Nome);
                var objItem = new DevExpress.Utils.Menu.DXMenuItem(sNome);
                objItem.Click += (s, e) => Inserir_Mencao(sNome);
                objMenu.Items.Add(objItem);
            }
            DevExpress.Utils.Menu.MenuManagerHelper.ShowMenu(
                objMenu, gridControl_Mensagens.LookAndFeel, gridControl_Mensagens.MenuManager, memoEdit_Texto,
                new System.Drawing.Point(4, 4));
        }

        private void Inserir_Mencao(string sNome)
        {
            string sTexto = System.Convert.ToString(memoEdit_Texto.EditValue ?? string.Empty);
            int iPosicao = Math.Max(0, Math.Min(memoEdit_Texto.SelectionStart, sTexto.Length));
            bool bArroba = iPosicao > 0 && sTexto[iPosicao - 1] == '@';
            Inserir_Texto("@" + sNome + " ", bArroba ? iPosicao - 1 : iPosicao, bArroba ? 1 : 0);
        }
        #endregion
        #region emoji e cola
        private void Abrir_Emojis()
        {
            // no botao some o texto selecionado, entao a posicao e guardada antes do popup aparecer
            int iPosicao = memoEdit_Texto.SelectionStart, iSelecionados = memoEdit_Texto.SelectionLength;
            frmChat_Emoji.Mostrar(simpleButton_Emoji, sEmoji =>
            {
                Inserir_Texto(sEmoji, iPosicao, iSelecionados);
                iPosicao += sEmoji.Length;       // mais de um emoji na mesma selecao em sequencia
                iSelecionados = 0;
            });
        }

        private void Inserir_Texto(string sTrecho, int iPosicao, int iSelecionados)
        {
            string sTexto = System.Convert.ToString(memoEdit_Texto.EditValue ?? string.Empty);
            iPosicao = Math.Max(0, Math.Min(iPosicao, sTexto.Length));
            iSelecionados = Math.Max(0, Math.Min(iSelecionados, sTexto.Length - iPosicao));
            memoEdit_Texto.EditValue = sTexto.Substring(0, iPosicao) + sTrecho + sTexto.Substring(iPosicao + iSelecionados);
            memoEdit_Texto.Focus();
            memoEdit_Texto.SelectionStart = iPosicao + sTrecho.Length;      // cursor logo depois do trecho
            memoEdit_Texto.SelectionLength = 0;                             // sem selecionar o que entrou
        }

        #endregion
        #region Pendentes

        private bool Pode_Anexar()
        {
            return panelControl_Entrada.Visible && myAlvo != null && myAlvo.Conversa_ID != 0
                && myEditando == null && !myEnviando;
        }

        private async Task Escolher_Arquivos()
        {
            if (!Pode_Anexar())
                return;
            string[] lstArquivos;
            using (var objDialogo = new System.Windows.Forms.OpenFileDialog())
            {
                objDialogo.Multiselect = true;
                if (objDialogo.ShowDialog(FindForm()) != System.Windows.Forms.DialogResult.OK)
                    return;
                lstArquivos = objDialogo.FileNames;
            }
            await Incluir_Arquivos(lstArquivos);
        }

        private bool Colar_Arquivos(System.Windows.Forms.KeyEventArgs e)
        {
            if (!((e.KeyCode == System.Windows.Forms.Keys.V && e.Control && !e.Alt)
                  || (e.KeyCode == System.Windows.Forms.Keys.Insert && e.Shift)) || !Pode_Anexar())
                return false;
            try
            {
                if (System.Windows.Forms.Clipboard.ContainsFileDropList())
                {
                    var lstArquivos = System.Windows.Forms.Clipboard.GetFileDropList()
                                            .Cast<string>().ToList();
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    _ = Incluir_Arquivos(lstArquivos);
                    return true;
                }
                if (System.Windows.Forms.Clipboard.ContainsImage())
                {
                    string sArquivo;
                    using (var objImagem = System.Windows.Forms.Clipboard.GetImage())
                        sArquivo = objImagem == null ? null : Chat_Anexos.Salvar_Imagem_Colada(objImagem);
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    if (sArquivo != null)
                        _ = Incluir_Arquivos(new[] { sArquivo });
                    return true;
                }
            }
            catch (Exception)
            {
                // Clipboard em uso por outro programa; cola normal do texto segue
            }
            return false;
        }

        private void Arquivos_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = Pode_Anexar() && e.Data != null && e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop)
                       ? System.Windows.Forms.DragDropEffects.Copy : System.Windows.Forms.DragDropEffects.None;
        }
        private void Arquivos_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            string[] lstArquivos = e.Data == null ? null
                : e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop) as string[];
            if (lstArquivos != null && lstArquivos.Length > 0 && Pode_Anexar())
                _ = Incluir_Arquivos(lstArquivos);
        }

        /// <summary>
        ///     Pastas e quem passar do limite sao recusados com o motivo na tela.
        /// </summary>
        private async Task Incluir_Arquivos(System.Collections.Generic.IEnumerable<string> lstArquivos)
        {
            var lstNovos = lstArquivos.Where(a => !string.IsNullOrWhiteSpace(a)).ToList();
            if (lstNovos.Count == 0)
                return;
            Negocios.Chat.Chat_Anexo_Configuracao objPegar = null;
            var ex = await Task.Run(
                   () => Negocios.Chat.Chat_Arquivos.Pegar_Configuracao(out objPegar));
            if (ex != null)
            {
                lstNovos.ForEach(Chat_Anexos.Apagar_Temporario);
                Mostrar_Erro(ex);
                return;
            }
            if (objPegar == null)
            {
                lstNovos.ForEach(Chat_Anexos.Apagar_Temporario);
                Mostrar_Aviso(BriveVan.Idiomas.Mensagens_Telas.Chat__Anexo_Sem_Pool);
                return;
            }
            var lstRecusas = new System.Collections.Generic.List<string>();
            bool bMaximo = false;
            foreach (string sArquivo in lstNovos)
            {
                string sNome = System.IO.Path.GetFileName(sArquivo.TrimEnd(System.IO.Path.DirectorySeparatorChar));
                if (System.IO.Directory.Exists(sArquivo))
                {
                    lstRecusas.Add(string.Format(BriveVan.Idiomas.Mensagens_Telas.Chat__Anexo_Pasta, sNome));
                    continue;
                }
                if (myPendentes.Any(a => string.Equals(a.Caminho, sArquivo, System.StringComparison.OrdinalIgnoreCase)))
                    continue;       // mesmo arquivo duas vezes
                if (myPendentes.Count >= cntMax_Anexos)
                {
                    if (!bMaximo)
                        lstRecusas.Add(string.Format(BriveVan.Idiomas.Mensagens_Telas.Chat__Anexo_Maximo, cntMax_Anexos));
                    bMaximo = true;
                    Chat_Anexos.Apagar_Temporario(sArquivo);
                    continue;
                }
                var exValidar = await Task.Run(
                    () => Negocios.Chat.Chat_Arquivos.Validar(objPegar, sArquivo, sNome));
                if (exValidar != null)
                {
                    lstRecusas.Add(exValidar.Message);
                    Chat_Anexos.Apagar_Temporario(sArquivo);
                    continue;
                }
                myPendentes.Add(new Arquivo_Pendente
                {
                    Caminho = sArquivo,
                    Nome = sNome,
                    Tamanho = new System.IO.FileInfo(sArquivo).Length
                });
            }
            Atualizar_Arquivos();
            if (lstRecusas.Count > 0)
                Mostrar_Aviso(string.Format(BriveVan.Idiomas.Mensagens_Telas.Chat__Anexo_Recusados,
                                       string.Join(Environment.NewLine, lstRecusas)));
            Focar_Entrada();
        }

        private void Tirar_Arquivo(Arquivo_Pendente objArquivo)
        {
            if (myEnviando)
                return;
            myPendentes.Remove(objArquivo);
            Chat_Anexos.Apagar_Temporario(objArquivo.Caminho);
            Atualizar_Arquivos();
            Focar_Entrada();
        }

        /// <summary>
        ///     Tira os temporarios da foto colada que nao foram enviados,
        ///     senao ficam na pasta temporaria.
        /// </summary>
        private void Limpar_Arquivos()
        {
            if (myPendentes.Count == 0)
                return;
            foreach (var objArquivo in myPendentes)
                Chat_Anexos.Apagar_Temporario(objArquivo.Caminho);
            myPendentes.Clear();
            Atualizar_Arquivos();
        }

        /// <summary>
        ///     Monta os pendentes em botoes que somem ao tocar.
        /// </summary>
        private void Atualizar_Arquivos()
        {
            flowLayoutPanel_Arquivos.SuspendLayout();
            var lstVelhos = flowLayoutPanel_Arquivos.Controls.Cast<System.Windows.Forms.Control>().ToList();
            flowLayoutPanel_Arquivos.Controls.Clear();
            lstVelhos.ForEach(c => c.Dispose());
            int iLargura = Math.Max(80, panelControl_Entrada.ClientSize.Width - 12);
            foreach (var objArquivo in myPendentes)
            {
                string sTexto = objArquivo.Nome.Length > 40
                    ? objArquivo.Nome.Substring(0, 37) + "..."
                    : objArquivo.Nome;
                var objBotao = new DevExpress.XtraEditors.SimpleButton
                {
                    PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light,
                    TabStop = false,
                    Text = $"✕  {sTexto}  ({Chat_Anexos.Tamanho_Texto(objArquivo.Tamanho)})",
                    ToolTip = BriveVan.Idiomas.Mensagens_Telas.Chat__Anexo_Tirar_Dica,
                    Margin = new System.Windows.Forms.Padding(0, 0, 4, 4)
                };
                var objTamanho = System.Windows.Forms.TextRenderer.MeasureText(
                    objBotao.Text, objBotao.Font);
                objBotao.Size = new System.Drawing.Size(
                    Math.Min(objTamanho.Width + 24, iLargura), 24);
                var objTirar = objArquivo;
                objBotao.Click += (s, e) => Tirar_Arquivo(objTirar);
                flowLayoutPanel_Arquivos.Controls.Add(objBotao);
            }
            flowLayoutPanel_Arquivos.Visible = myPendentes.Count > 0;
            flowLayoutPanel_Arquivos.ResumeLayout(true);
            Ajustar_Altura_Entrada();
        }

        private void Ajustar_Altura_Entrada()
        {
            int iPendentes = flowLayoutPanel_Arquivos.Visible
                ? flowLayoutPanel_Arquivos.GetPreferredSize(new System.Drawing.Size(
                      Math.Max(1, panelControl_Entrada.ClientSize.Width - 8), 0)).Height : 0;
            panelControl_Entrada.Height = cntAltura_Entrada
                                          + (labelControl_Editando.Visible ? cntAltura_Editando : 0) + iPendentes;
        }

        /// <summary>
        ///     Sobe cada arquivo e manda um envio por
        ///     arquivo; o texto vai no primeiro. Para na primeira falha.
        /// </summary>
        private async Task Enviar_Arquivos(string sTexto)
        {
            myEnviando = true;
            simpleButton_Enviar.Enabled = false;
            simpleButton_Anexar.Enabled = false;
            try
            {
                Negocios.Chat.Chat_Anexo_Configuracao objConfiguracao = null;
                var ex = await Task.Run(
                    () => Negocios.Chat.Chat_Arquivos.Pegar_Configuracao(out objConfiguracao));
                if (ex != null)
                {
                    Mostrar_Erro(ex);
                    return;
                }
                if (objConfiguracao == null)
                {
                    Mostrar_Aviso(BriveVan.Idiomas.Mensagens_Telas.Chat__Anexo_Sem_Pool);
                    return;
                }
                string sUsuario_ID = Chat_Contexto.Usuario_ID;
                int iSessao_ID = Chat_Contexto.Sessao_ID;
                int iConversa_ID = myAlvo.Conversa_ID;
                var objAlvo = myAlvo;
                bool bPrimeiro = true;
                int iTotal = myPendentes.Count;
                for (int iAtual = 0; iAtual < iTotal && myPendentes.Count > 0 && myAlvo == objAlvo; iAtual++)
                {
                    var objArquivo = myPendentes[0];
                    labelControl_Editando.Text = string.Format(BriveVan.Idiomas.Mensagens_Telas.Chat__Enviando,
                                                               iAtual + 1, iTotal);
                    labelControl_Editando.Visible = true;
                    Ajustar_Altura_Entrada();
                    Negocios.Chat.Chat_Anexo_Envio objAnexo = null;
                    ex = await Task.Run(
                        () => Preparar_E_Subir(objConfiguracao, iConversa_ID, objArquivo, out objAnexo));
                    if (ex != null)
                    {
                        Mostrar_Erro(ex);
                        return;
                    }
                    var lstMencoes = bPrimeiro ? Mencoes_Do_Texto(sTexto) : null;
                    long? lResposta_ID = bPrimeiro && myRespondendo != null ? myRespondendo.ID : (long?)null;
                    string sTextoOld = bPrimeiro ? sTexto : string.Empty;
                    Negocios.Chat.Chat_Mensagem_Enviada objEnviada = null;
                    ex = await Task.Run(
                        () => Chat_Contexto.Transporte.Enviar_Mensagem(sUsuario_ID, iConversa_ID, sTextoOld,
                            lstMencoes, lResposta_ID, iSessao_ID, objAnexo, out objEnviada));
                    if (ex != null)
                    {
                        await Task.Run(() =>
                            Negocios.Chat.Chat_Arquivos.Apagar_Do_Pool(objAnexo.Pool_ID, objAnexo.Arquivo_ID));
                        Mostrar_Erro(ex);
                        return;
                    }
                    myPendentes.Remove(objArquivo);
                    Chat_Anexos.Apagar_Temporario(objArquivo.Caminho);
                    if (bPrimeiro)
                    {
                        memoEdit_Texto.EditValue = null;
                        Cancelar_Resposta();
                        bPrimeiro = false;
                    }
                    // tira da lista a cada envio para cair o temporario da foto colada
                    Atualizar_Arquivos();
                    await Receber_Novidade();
                }
            }
            finally
            {
                myEnviando = false;
                simpleButton_Enviar.Enabled = true;
                simpleButton_Anexar.Enabled = true;
                Atualizar_Faixa();      // tira o aviso de envio da faixa
                Focar_Entrada();
            }
        }

        /// <summary>
        ///     Sobe o arquivo e monta o anexo do envio.
        /// </summary>
        private static Exception Preparar_E_Subir(
            Negocios.Chat.Chat_Anexo_Configuracao objConfiguracao, int iConversa_ID,
            Arquivo_Pendente objArquivo, out Negocios.Chat.Chat_Anexo_Envio objAnexo)
        {
            objAnexo = null;
            bool bImagem = Negocios.Chat.Chat_Arquivos.Eh_Imagem(objArquivo.Nome);
            byte[] lstBytes = null;
            int iLargura = 0, iAltura = 0;
            if (bImagem)
                bImagem = Chat_Anexos.Gerar_Miniatura(objArquivo.Caminho, out lstBytes, out iLargura, out iAltura);
            Guid uPool_Arquivo = new Guid();
            var ex =Negocios.Chat.Chat_Arquivos.Subir(objConfiguracao, iConversa_ID,
                               objArquivo.Caminho, objArquivo.Nome, out uPool_Arquivo);
            if (ex != null)
                return ex;
            objAnexo = new Negocios.Chat.Chat_Anexo_Envio
                {
                    Pool_ID = objConfiguracao.Pool_ID,
                    Arquivo_ID = uPool_Arquivo,
                    Nome = objArquivo.Nome,
                    Tamanho = objArquivo.Tamanho,
                    Imagem = bImagem,
                    Largura = bImagem ? iLargura : (int?)null,
                    Altura = bImagem ? iAltura : (int?)null,
                    Miniatura = bImagem ? lstBytes : null
                };
            return null;
        }

        /// <summary>
        ///     Busca o anexo da mensagem e abre, ou salva com outro nome.
        /// </summary>
        private async Task Abrir_Anexo(long lMensagem_ID, bool bSalvar)
        {
            string sUsuario_ID = Chat_Contexto.Usuario_ID;
            Negocios.Chat.Chat_Anexo_Local objLocal = null;
            var ex = await Task.Run(() => Negocios.Chat.Chat_Arquivos.Pegar_Local(sUsuario_ID, lMensagem_ID, out objLocal));
            if (ex != null)
            {
                Mostrar_Erro(ex);
                return;
            }
            var objCursor = Cursor;
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                ex = bSalvar ? await Chat_Anexos.Salvar_Como(FindForm(), objLocal)
                    : await Chat_Anexos.Abrir(objLocal);
            }
            finally
            {
                Cursor = objCursor;
            }
            if (ex != null)
                Mostrar_Erro(ex);
        }

        /// <summary>
        ///     Foto mostra a miniatura; outro arquivo mostra extensao,
        ///     nome e tamanho.
        /// </summary>
        private static void Aplicar_Anexo(Chat_Item_Mensagem objItem, Negocios.Chat.Chat_Anexo objAnexo)
        {
            objItem.Miniatura = null;
            objItem.Imagem_Classe = "oculto";
            objItem.Arquivo_Classe = "oculto";
            if (objAnexo == null)
                return;
            var objImagem = objAnexo.Imagem ? Chat_Anexos.Imagem_Balao(objAnexo) : null;
            if (objImagem != null)
            {
                objItem.Miniatura = objImagem;
                objItem.Imagem_Classe = cntId_Anexo_Imagem;
                return;
            }
            objItem.Arquivo_Classe = cntId_Anexo_Arquivo;
            objItem.Arquivo_Extensao = Chat_Anexos.Extensao_Texto(objAnexo.Nome);
            objItem.Arquivo_Nome = objAnexo.Nome;
            objItem.Arquivo_Tamanho = Chat_Anexos.Tamanho_Texto(objAnexo.Tamanho);
        }

        private void Mostrar_Aviso(string sMensagem)
        {
            Util.Trabalho.Descansar();
            DevExpress.XtraEditors.XtraMessageBox.Show(FindForm(), sMensagem,
                Global.GlobalUtil.Titulo_Sistema, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Information);
        }

        #endregion
        #region busca e carga
        /// <summary>     Busca uma pagina; null se deu erro.</summary>
        private async Task<List<Negocios.Chat.Chat_Mensagem>> Buscar(long? lAntes_ID, long? lDepois_ID)
        {
            string sUsuario_ID = Chat_Contexto.Usuario_ID;
            int iConversa_ID = myAlvo.Conversa_ID;
            List<Negocios.Chat.Chat_Mensagem> lstMensagens = null;
            var ex = await Task.Run(
                () => Chat_Contexto.Transporte.Listar_Mensagens(sUsuario_ID, iConversa_ID,
                      lAntes_ID, lDepois_ID, cntPagina, out lstMensagens));
            return ex == null ? lstMensagens : null;
        }

        /// <summary>    Antigas: mantem a posicao em que o usuario esta lendo.</summary>
        private async Task Carregar_Anteriores()
        {
            if (myCarregando || myAlvo == null || myMensagens.Count == 0)
                return;
            var objAlvo = myAlvo;
            myCarregando = true;
            try
            {
                var lstMais = await Buscar(myMensagens[0].ID, null);
                if (lstMais == null || myAlvo != objAlvo)
                    return;
                myTem_Anteriores = lstMais.Count >= cntPagina;
                myMensagens.InsertRange(0, lstMais);
                Montar(false);
                int iAncora = lstMais.Count + (myTem_Anteriores ? 1 : 0);     // logo depois das novas carregadas
                if (iAncora < tileView_Mensagens.RowCount)
                    tileView_Mensagens.MakeRowVisible(iAncora);
            }
            finally
            {
                myCarregando = false;
            }
        }
        private void Montar(bool bRolar_Fim)
        {
            var lstItens = new List<Chat_Item_Mensagem>();
            if (myTem_Anteriores)
                lstItens.Add(new Chat_Item_Mensagem { ID = 0, Lado = "anteriores", Texto = BriveVan.Idiomas.Mensagens_Telas.Chat__Anteriores });
            bool bMostrar_Nome = myAlvo != null && myAlvo.Tipo != Negocios.Chat.Chat_Tipo_Conversa.Conversa;
            DateTime? dtDiaAnterior = null;
            foreach (var objMensagem in myMensagens)
            {
                bool bEnviada = string.Equals(objMensagem.Remetente_ID, Chat_Contexto.Usuario_ID,
                                              System.StringComparison.OrdinalIgnoreCase);
                bool bMostrar_Dia = !dtDiaAnterior.HasValue || dtDiaAnterior.Value != objMensagem.Data.Date;
                dtDiaAnterior = objMensagem.Data.Date;
                bool bAviso = objMensagem.Tipo == 2;
                var objItem = new Chat_Item_Mensagem
                {
                    ID = objMensagem.ID,
                    Lado = bAviso ? "aviso" : (bEnviada ? "enviada" : "recebida"),
                    Nome = Chat_Contexto.Nome_Exibicao(objMensagem.Remetente_Nome),
                    Nome_Classe = bMostrar_Nome && !bEnviada ? "nome" : "oculto",
                    Hora = objMensagem.Data.ToString("HH:mm"),
                    Dia = Chat_Contexto.Texto_Dia(objMensagem.Data),
                    Dia_Classe = bMostrar_Dia ? "dia" : "oculto",
                    Data = objMensagem.Data,
                    Remetente_ID = objMensagem.Remetente_ID,
                    Resposta_ID = objMensagem.Resposta_ID,
                    Destaque_Classe = myDestaque_ID != 0 && objMensagem.ID == myDestaque_ID ? "destaque" : "normal"
                };
                if (bAviso)
                    objItem.Texto = Chat_Contexto.Texto_Aviso(objMensagem.Texto,
                                                             objMensagem.Remetente_ID,
                                                             objMensagem.Remetente_Nome);
                else
                    Aplicar_Texto(objItem, objMensagem);       
                lstItens.Add(objItem);
            }
            myItens = lstItens;
            Aplicar_Visto(false);
            gridControl_Mensagens.DataSource = myItens;
            Ajustar_Largura();
            if (bRolar_Fim && tileView_Mensagens.RowCount > 0)
                tileView_Mensagens.MakeRowVisible(tileView_Mensagens.RowCount - 1);
        }
        private void Aplicar_Visto(bool bAtualizar_Tela)
        {
            Chat_Item_Mensagem objUltima = null;
            foreach (var objItem in myItens)
            {
                objItem.Visto = string.Empty;
                objItem.Visto_Classe = "oculto";
                if (objItem.Lado == "enviada")
                    objUltima = objItem;
            }
            var lstOutros = myParticipantes
                            .Where(p => !string.Equals(p.Usuario_ID, Chat_Contexto.Usuario_ID,
                                      System.StringComparison.OrdinalIgnoreCase))
                            .ToList();
            if (objUltima != null && lstOutros.Count > 0 && myAlvo != null)
            {
                int iLeram = lstOutros.Count(p => p.Ultima_Lida_ID >= objUltima.ID);
                if (iLeram > 0)
                {
                    if (myAlvo.Tipo == Negocios.Chat.Chat_Tipo_Conversa.Conversa)
                        objUltima.Visto = BriveVan.Idiomas.Mensagens_Telas.Chat__Visto;
                    else if (iLeram == lstOutros.Count)
                            objUltima.Visto = BriveVan.Idiomas.Mensagens_Telas.Chat__Visto_Por_Todos;
                        else objUltima.Visto = string.Format(BriveVan.Idiomas.Mensagens_Telas.Chat__Visto_Por_N, iLeram);
                    objUltima.Visto_Classe = "visto";
                }
            }
            if (bAtualizar_Tela)
                gridControl_Mensagens.RefreshDataSource();
        }
        private static void Aplicar_Texto(Chat_Item_Mensagem objItem, Negocios.Chat.Chat_Mensagem objMensagem)
        {
            objItem.Resposta_ID = objMensagem.Resposta_ID;
            if (objMensagem.Resposta_ID != null && !objMensagem.Apagada)
            {
                string sPrevia = objMensagem.Resposta_Apagada
                    ? BriveVan.Idiomas.Mensagens_Telas.Chat__Mensagem_Apagada
                    : (objMensagem.Resposta_Previa ?? string.Empty).Replace("\r", " ").Replace("\n", " ").Trim();
                if (sPrevia.Length == 0 && !string.IsNullOrWhiteSpace(objMensagem.Resposta_Anexo_Nome))
                    sPrevia = Chat_Contexto.Previa_Anexo(objMensagem.Resposta_Anexo_Nome,
                                                         objMensagem.Resposta_Anexo_Imagem);
                objItem.Citacao = string.Format("{0}: {1}", Chat_Contexto.Primeiro_Nome(objMensagem.Resposta_Nome), sPrevia);
                objItem.Citacao_Classe = cntId_Citacao;
            }
            else
            {
                objItem.Citacao = string.Empty;
                objItem.Citacao_Classe = "oculto";
            }
            bool bReacoes = !objMensagem.Apagada && !string.IsNullOrWhiteSpace(objMensagem.Reacoes);
            objItem.Reacoes = bReacoes ? objMensagem.Reacoes : string.Empty;
            objItem.Reacoes_Classe = bReacoes ? "reacoes" : "oculto";
            Aplicar_Anexo(objItem, objMensagem.Apagada ? null : objMensagem.Anexo);
            if (objMensagem.Apagada)
            {
                objItem.Texto = BriveVan.Idiomas.Mensagens_Telas.Chat__Mensagem_Apagada;
                objItem.Texto_Classe = "apagada";
                objItem.Editada = string.Empty;
                objItem.Editada_Classe = "oculto";
                objItem.Mencao_Classe = "normal";
            }
            else
            {
                objItem.Texto = objMensagem.Texto;
                objItem.Texto_Classe = string.IsNullOrEmpty(objMensagem.Texto) && objMensagem.Anexo != null ? "oculto" : "normal";
                objItem.Mencao_Classe = objMensagem.Mencionado ? "mencao" : "normal";
                if (objMensagem.Data_Edicao != null)
                {
                    objItem.Editada = BriveVan.Idiomas.Mensagens_Telas.Chat__Editada;
                    objItem.Editada_Classe = "editada";
                }
                else
                {
                    objItem.Editada = string.Empty;
                    objItem.Editada_Classe = "oculto";
                }
            }
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscChat_Conversa));
            this.panelControl_Topo = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Titulo = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Titulo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Presenca = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Janela = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Mais = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_Busca = new DevExpress.XtraEditors.PanelControl();
            this.textEdit_Busca = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Busca_Posicao = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Busca_Anterior = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Busca_Proxima = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Busca_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Voltar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Mensagens = new DevExpress.XtraGrid.GridControl();
            this.tileView_Mensagens = new DevExpress.XtraGrid.Views.Tile.TileView();
            this.tileViewColumn_ID = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Lado = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Nome = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Nome_Classe = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Texto = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Texto_Classe = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Hora = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Dia = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Dia_Classe = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Editada = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Editada_Classe = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Mencao_Classe = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Destaque_Classe = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Citacao = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Citacao_Classe = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Reacoes = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Reacoes_Classe = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Visto = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Visto_Classe = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Miniatura = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Imagem_Classe = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Arquivo_Classe = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Arquivo_Extensao = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Arquivo_Nome = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.tileViewColumn_Arquivo_Tamanho = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.panelControl_Entrada = new DevExpress.XtraEditors.PanelControl();
            this.memoEdit_Texto = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Acoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Anexar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Emoji = new DevExpress.XtraEditors.SimpleButton();
            this.flowLayoutPanel_Arquivos = new System.Windows.Forms.FlowLayoutPanel();
            this.simpleButton_Enviar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Editando = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Somente_Leitura = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).BeginInit();
            this.panelControl_Topo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Titulo)).BeginInit();
            this.panelControl_Titulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Busca)).BeginInit();
            this.panelControl_Busca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Busca.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Mensagens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileView_Mensagens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Entrada)).BeginInit();
            this.panelControl_Entrada.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Texto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes)).BeginInit();
            this.panelControl_Acoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl_Topo
            // 
            this.panelControl_Topo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Topo.Controls.Add(this.panelControl_Titulo);
            this.panelControl_Topo.Controls.Add(this.simpleButton_Mais);
            this.panelControl_Topo.Controls.Add(this.simpleButton_Janela);
            this.panelControl_Topo.Controls.Add(this.simpleButton_Voltar);
            this.panelControl_Topo.Controls.Add(this.simpleButton_Fechar);
            this.panelControl_Topo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Topo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Topo.Name = "panelControl_Topo";
            this.panelControl_Topo.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl_Topo.Size = new System.Drawing.Size(340, 46);
            this.panelControl_Topo.TabIndex = 0;
            // 
            // panelControl_Titulo
            // 
            this.panelControl_Titulo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Titulo.Controls.Add(this.labelControl_Titulo);
            this.panelControl_Titulo.Controls.Add(this.labelControl_Presenca);
            this.panelControl_Titulo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Titulo.Location = new System.Drawing.Point(38, 2);
            this.panelControl_Titulo.Name = "panelControl_Titulo";
            this.panelControl_Titulo.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.panelControl_Titulo.Size = new System.Drawing.Size(136, 42);
            this.panelControl_Titulo.TabIndex = 1;
            // 
            // labelControl_Titulo
            // 
            this.labelControl_Titulo.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.labelControl_Titulo.Appearance.Options.UseFont = true;
            this.labelControl_Titulo.Appearance.Options.UseTextOptions = true;
            this.labelControl_Titulo.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_Titulo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.labelControl_Titulo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Titulo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl_Titulo.Location = new System.Drawing.Point(4, 0);
            this.labelControl_Titulo.Name = "labelControl_Titulo";
            this.labelControl_Titulo.Size = new System.Drawing.Size(132, 24);
            this.labelControl_Titulo.TabIndex = 0;
            this.labelControl_Titulo.Text = "Conversa";
            // 
            // labelControl_Presenca
            // 
            this.labelControl_Presenca.Appearance.Options.UseTextOptions = true;
            this.labelControl_Presenca.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_Presenca.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl_Presenca.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Presenca.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelControl_Presenca.Location = new System.Drawing.Point(4, 24);
            this.labelControl_Presenca.Name = "labelControl_Presenca";
            this.labelControl_Presenca.Size = new System.Drawing.Size(132, 18);
            this.labelControl_Presenca.TabIndex = 1;
            // 
            // simpleButton_Janela
            // 
            this.simpleButton_Janela.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Janela.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Janela.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Janela.ImageOptions.SvgImage")));
            this.simpleButton_Janela.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Janela.Location = new System.Drawing.Point(206, 2);
            this.simpleButton_Janela.Name = "simpleButton_Janela";
            this.simpleButton_Janela.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButton_Janela.Size = new System.Drawing.Size(64, 42);
            this.simpleButton_Janela.TabIndex = 2;
            this.simpleButton_Janela.TabStop = false;
            this.simpleButton_Janela.Text = "Janela";
            // 
            // simpleButton_Mais
            // 
            this.simpleButton_Mais.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Mais.Location = new System.Drawing.Point(174, 2);
            this.simpleButton_Mais.Name = "simpleButton_Mais";
            this.simpleButton_Mais.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButton_Mais.Size = new System.Drawing.Size(32, 42);
            this.simpleButton_Mais.TabIndex = 4;
            this.simpleButton_Mais.TabStop = false;
            this.simpleButton_Mais.Text = "⋯";
            // 
            // panelControl_Busca
            // 
            this.panelControl_Busca.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Busca.Controls.Add(this.textEdit_Busca);
            this.panelControl_Busca.Controls.Add(this.labelControl_Busca_Posicao);
            this.panelControl_Busca.Controls.Add(this.simpleButton_Busca_Anterior);
            this.panelControl_Busca.Controls.Add(this.simpleButton_Busca_Proxima);
            this.panelControl_Busca.Controls.Add(this.simpleButton_Busca_Fechar);
            this.panelControl_Busca.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Busca.Location = new System.Drawing.Point(0, 46);
            this.panelControl_Busca.Name = "panelControl_Busca";
            this.panelControl_Busca.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.panelControl_Busca.Size = new System.Drawing.Size(340, 26);
            this.panelControl_Busca.TabIndex = 5;
            this.panelControl_Busca.Visible = false;
            // 
            // textEdit_Busca
            // 
            this.textEdit_Busca.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEdit_Busca.Location = new System.Drawing.Point(4, 2);
            this.textEdit_Busca.Name = "textEdit_Busca";
            this.textEdit_Busca.Properties.MaxLength = 200;
            this.textEdit_Busca.Size = new System.Drawing.Size(170, 20);
            this.textEdit_Busca.TabIndex = 0;
            // 
            // labelControl_Busca_Posicao
            // 
            this.labelControl_Busca_Posicao.Appearance.Options.UseTextOptions = true;
            this.labelControl_Busca_Posicao.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Busca_Posicao.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Busca_Posicao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Busca_Posicao.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelControl_Busca_Posicao.Location = new System.Drawing.Point(174, 2);
            this.labelControl_Busca_Posicao.Name = "labelControl_Busca_Posicao";
            this.labelControl_Busca_Posicao.Size = new System.Drawing.Size(78, 22);
            this.labelControl_Busca_Posicao.TabIndex = 1;
            // 
            // simpleButton_Busca_Anterior
            // 
            this.simpleButton_Busca_Anterior.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Busca_Anterior.Location = new System.Drawing.Point(252, 2);
            this.simpleButton_Busca_Anterior.Name = "simpleButton_Busca_Anterior";
            this.simpleButton_Busca_Anterior.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButton_Busca_Anterior.Size = new System.Drawing.Size(28, 22);
            this.simpleButton_Busca_Anterior.TabIndex = 2;
            this.simpleButton_Busca_Anterior.TabStop = false;
            this.simpleButton_Busca_Anterior.Text = "↑";
            // 
            // simpleButton_Busca_Proxima
            // 
            this.simpleButton_Busca_Proxima.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Busca_Proxima.Location = new System.Drawing.Point(280, 2);
            this.simpleButton_Busca_Proxima.Name = "simpleButton_Busca_Proxima";
            this.simpleButton_Busca_Proxima.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButton_Busca_Proxima.Size = new System.Drawing.Size(28, 22);
            this.simpleButton_Busca_Proxima.TabIndex = 3;
            this.simpleButton_Busca_Proxima.TabStop = false;
            this.simpleButton_Busca_Proxima.Text = "↓";
            // 
            // simpleButton_Busca_Fechar
            // 
            this.simpleButton_Busca_Fechar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Busca_Fechar.Location = new System.Drawing.Point(308, 2);
            this.simpleButton_Busca_Fechar.Name = "simpleButton_Busca_Fechar";
            this.simpleButton_Busca_Fechar.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButton_Busca_Fechar.Size = new System.Drawing.Size(28, 22);
            this.simpleButton_Busca_Fechar.TabIndex = 4;
            this.simpleButton_Busca_Fechar.TabStop = false;
            this.simpleButton_Busca_Fechar.Text = "✕";
            // 
            // simpleButton_Voltar
            // 
            this.simpleButton_Voltar.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Voltar.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Voltar.Name = "simpleButton_Voltar";
            this.simpleButton_Voltar.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButton_Voltar.Size = new System.Drawing.Size(36, 42);
            this.simpleButton_Voltar.TabIndex = 0;
            this.simpleButton_Voltar.TabStop = false;
            this.simpleButton_Voltar.Text = "←";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Fechar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Fechar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.simpleButton_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Fechar.Location = new System.Drawing.Point(270, 2);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButton_Fechar.Size = new System.Drawing.Size(68, 42);
            this.simpleButton_Fechar.TabIndex = 3;
            this.simpleButton_Fechar.TabStop = false;
            this.simpleButton_Fechar.Text = "Fechar";
            // 
            // gridControl_Mensagens
            // 
            this.gridControl_Mensagens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Mensagens.Location = new System.Drawing.Point(0, 46);
            this.gridControl_Mensagens.MainView = this.tileView_Mensagens;
            this.gridControl_Mensagens.Name = "gridControl_Mensagens";
            this.gridControl_Mensagens.Size = new System.Drawing.Size(340, 380);
            this.gridControl_Mensagens.TabIndex = 1;
            this.gridControl_Mensagens.TabStop = false;
            this.gridControl_Mensagens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.tileView_Mensagens});
            // 
            // tileView_Mensagens
            // 
            this.tileView_Mensagens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.tileViewColumn_ID,
            this.tileViewColumn_Lado,
            this.tileViewColumn_Nome,
            this.tileViewColumn_Nome_Classe,
            this.tileViewColumn_Texto,
            this.tileViewColumn_Texto_Classe,
            this.tileViewColumn_Hora,
            this.tileViewColumn_Dia,
            this.tileViewColumn_Dia_Classe,
            this.tileViewColumn_Editada,
            this.tileViewColumn_Editada_Classe,
            this.tileViewColumn_Mencao_Classe,
            this.tileViewColumn_Destaque_Classe,
            this.tileViewColumn_Citacao,
            this.tileViewColumn_Citacao_Classe,
            this.tileViewColumn_Reacoes,
            this.tileViewColumn_Reacoes_Classe,
            this.tileViewColumn_Visto,
            this.tileViewColumn_Visto_Classe,
            this.tileViewColumn_Miniatura,
            this.tileViewColumn_Imagem_Classe,
            this.tileViewColumn_Arquivo_Classe,
            this.tileViewColumn_Arquivo_Extensao,
            this.tileViewColumn_Arquivo_Nome,
            this.tileViewColumn_Arquivo_Tamanho});
            this.tileView_Mensagens.GridControl = this.gridControl_Mensagens;
            this.tileView_Mensagens.Name = "tileView_Mensagens";
            this.tileView_Mensagens.OptionsBehavior.AllowSmoothScrolling = true;
            this.tileView_Mensagens.OptionsHtmlTemplate.ItemAutoHeight = true;
            this.tileView_Mensagens.OptionsTiles.ColumnCount = 1;
            this.tileView_Mensagens.OptionsTiles.HighlightFocusedTileStyle = DevExpress.XtraGrid.Views.Tile.HighlightFocusedTileStyle.None;
            this.tileView_Mensagens.OptionsTiles.IndentBetweenItems = 0;
            this.tileView_Mensagens.OptionsTiles.ItemSize = new System.Drawing.Size(316, 40);
            this.tileView_Mensagens.OptionsTiles.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tileView_Mensagens.OptionsTiles.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Top;
            // 
            // tileViewColumn_ID
            // 
            this.tileViewColumn_ID.Caption = "ID";
            this.tileViewColumn_ID.FieldName = "ID";
            this.tileViewColumn_ID.Name = "tileViewColumn_ID";
            this.tileViewColumn_ID.Visible = true;
            this.tileViewColumn_ID.VisibleIndex = 0;
            // 
            // tileViewColumn_Lado
            // 
            this.tileViewColumn_Lado.Caption = "Lado";
            this.tileViewColumn_Lado.FieldName = "Lado";
            this.tileViewColumn_Lado.Name = "tileViewColumn_Lado";
            this.tileViewColumn_Lado.Visible = true;
            this.tileViewColumn_Lado.VisibleIndex = 1;
            // 
            // tileViewColumn_Nome
            // 
            this.tileViewColumn_Nome.Caption = "Nome";
            this.tileViewColumn_Nome.FieldName = "Nome";
            this.tileViewColumn_Nome.Name = "tileViewColumn_Nome";
            this.tileViewColumn_Nome.Visible = true;
            this.tileViewColumn_Nome.VisibleIndex = 2;
            // 
            // tileViewColumn_Nome_Classe
            // 
            this.tileViewColumn_Nome_Classe.Caption = "Nome_Classe";
            this.tileViewColumn_Nome_Classe.FieldName = "Nome_Classe";
            this.tileViewColumn_Nome_Classe.Name = "tileViewColumn_Nome_Classe";
            this.tileViewColumn_Nome_Classe.Visible = true;
            this.tileViewColumn_Nome_Classe.VisibleIndex = 3;
            // 
            // tileViewColumn_Texto
            // 
            this.tileViewColumn_Texto.Caption = "Texto";
            this.tileViewColumn_Texto.FieldName = "Texto";
            this.tileViewColumn_Texto.Name = "tileViewColumn_Texto";
            this.tileViewColumn_Texto.Visible = true;
            this.tileViewColumn_Texto.VisibleIndex = 4;
            // 
            // tileViewColumn_Texto_Classe
            // 
            this.tileViewColumn_Texto_Classe.Caption = "Texto_Classe";
            this.tileViewColumn_Texto_Classe.FieldName = "Texto_Classe";
            this.tileViewColumn_Texto_Classe.Name = "tileViewColumn_Texto_Classe";
            this.tileViewColumn_Texto_Classe.Visible = true;
            this.tileViewColumn_Texto_Classe.VisibleIndex = 5;
            // 
            // tileViewColumn_Hora
            // 
            this.tileViewColumn_Hora.Caption = "Hora";
            this.tileViewColumn_Hora.FieldName = "Hora";
            this.tileViewColumn_Hora.Name = "tileViewColumn_Hora";
            this.tileViewColumn_Hora.Visible = true;
            this.tileViewColumn_Hora.VisibleIndex = 6;
            // 
            // tileViewColumn_Dia
            // 
            this.tileViewColumn_Dia.Caption = "Dia";
            this.tileViewColumn_Dia.FieldName = "Dia";
            this.tileViewColumn_Dia.Name = "tileViewColumn_Dia";
            this.tileViewColumn_Dia.Visible = true;
            this.tileViewColumn_Dia.VisibleIndex = 7;
            // 
            // tileViewColumn_Dia_Classe
            // 
            this.tileViewColumn_Dia_Classe.Caption = "Dia_Classe";
            this.tileViewColumn_Dia_Classe.FieldName = "Dia_Classe";
            this.tileViewColumn_Dia_Classe.Name = "tileViewColumn_Dia_Classe";
            this.tileViewColumn_Dia_Classe.Visible = true;
            this.tileViewColumn_Dia_Classe.VisibleIndex = 8;
            // 
            // tileViewColumn_Editada
            // 
            this.tileViewColumn_Editada.Caption = "Editada";
            this.tileViewColumn_Editada.FieldName = "Editada";
            this.tileViewColumn_Editada.Name = "tileViewColumn_Editada";
            this.tileViewColumn_Editada.Visible = true;
            this.tileViewColumn_Editada.VisibleIndex = 9;
            // 
            // tileViewColumn_Editada_Classe
            // 
            this.tileViewColumn_Editada_Classe.Caption = "Editada_Classe";
            this.tileViewColumn_Editada_Classe.FieldName = "Editada_Classe";
            this.tileViewColumn_Editada_Classe.Name = "tileViewColumn_Editada_Classe";
            this.tileViewColumn_Editada_Classe.Visible = true;
            this.tileViewColumn_Editada_Classe.VisibleIndex = 10;
            // 
            // tileViewColumn_Mencao_Classe
            // 
            this.tileViewColumn_Mencao_Classe.Caption = "Mencao_Classe";
            this.tileViewColumn_Mencao_Classe.FieldName = "Mencao_Classe";
            this.tileViewColumn_Mencao_Classe.Name = "tileViewColumn_Mencao_Classe";
            this.tileViewColumn_Mencao_Classe.Visible = true;
            this.tileViewColumn_Mencao_Classe.VisibleIndex = 11;
            // 
            // tileViewColumn_Destaque_Classe
            // 
            this.tileViewColumn_Destaque_Classe.Caption = "Destaque_Classe";
            this.tileViewColumn_Destaque_Classe.FieldName = "Destaque_Classe";
            this.tileViewColumn_Destaque_Classe.Name = "tileViewColumn_Destaque_Classe";
            this.tileViewColumn_Destaque_Classe.Visible = true;
            this.tileViewColumn_Destaque_Classe.VisibleIndex = 12;
            // 
            // tileViewColumn_Citacao
            // 
            this.tileViewColumn_Citacao.Caption = "Citacao";
            this.tileViewColumn_Citacao.FieldName = "Citacao";
            this.tileViewColumn_Citacao.Name = "tileViewColumn_Citacao";
            this.tileViewColumn_Citacao.Visible = true;
            this.tileViewColumn_Citacao.VisibleIndex = 13;
            // 
            // tileViewColumn_Citacao_Classe
            // 
            this.tileViewColumn_Citacao_Classe.Caption = "Citacao_Classe";
            this.tileViewColumn_Citacao_Classe.FieldName = "Citacao_Classe";
            this.tileViewColumn_Citacao_Classe.Name = "tileViewColumn_Citacao_Classe";
            this.tileViewColumn_Citacao_Classe.Visible = true;
            this.tileViewColumn_Citacao_Classe.VisibleIndex = 14;
            // 
            // tileViewColumn_Reacoes
            // 
            this.tileViewColumn_Reacoes.Caption = "Reacoes";
            this.tileViewColumn_Reacoes.FieldName = "Reacoes";
            this.tileViewColumn_Reacoes.Name = "tileViewColumn_Reacoes";
            this.tileViewColumn_Reacoes.Visible = true;
            this.tileViewColumn_Reacoes.VisibleIndex = 15;
            // 
            // tileViewColumn_Reacoes_Classe
            // 
            this.tileViewColumn_Reacoes_Classe.Caption = "Reacoes_Classe";
            this.tileViewColumn_Reacoes_Classe.FieldName = "Reacoes_Classe";
            this.tileViewColumn_Reacoes_Classe.Name = "tileViewColumn_Reacoes_Classe";
            this.tileViewColumn_Reacoes_Classe.Visible = true;
            this.tileViewColumn_Reacoes_Classe.VisibleIndex = 16;
            // 
            // tileViewColumn_Visto
            // 
            this.tileViewColumn_Visto.Caption = "Visto";
            this.tileViewColumn_Visto.FieldName = "Visto";
            this.tileViewColumn_Visto.Name = "tileViewColumn_Visto";
            this.tileViewColumn_Visto.Visible = true;
            this.tileViewColumn_Visto.VisibleIndex = 17;
            // 
            // tileViewColumn_Visto_Classe
            // 
            this.tileViewColumn_Visto_Classe.Caption = "Visto_Classe";
            this.tileViewColumn_Visto_Classe.FieldName = "Visto_Classe";
            this.tileViewColumn_Visto_Classe.Name = "tileViewColumn_Visto_Classe";
            this.tileViewColumn_Visto_Classe.Visible = true;
            this.tileViewColumn_Visto_Classe.VisibleIndex = 18;
            // 
            // tileViewColumn_Miniatura
            // 
            this.tileViewColumn_Miniatura.Caption = "Miniatura";
            this.tileViewColumn_Miniatura.FieldName = "Miniatura";
            this.tileViewColumn_Miniatura.Name = "tileViewColumn_Miniatura";
            this.tileViewColumn_Miniatura.Visible = true;
            this.tileViewColumn_Miniatura.VisibleIndex = 19;
            // 
            // tileViewColumn_Imagem_Classe
            // 
            this.tileViewColumn_Imagem_Classe.Caption = "Imagem_Classe";
            this.tileViewColumn_Imagem_Classe.FieldName = "Imagem_Classe";
            this.tileViewColumn_Imagem_Classe.Name = "tileViewColumn_Imagem_Classe";
            this.tileViewColumn_Imagem_Classe.Visible = true;
            this.tileViewColumn_Imagem_Classe.VisibleIndex = 20;
            // 
            // tileViewColumn_Arquivo_Classe
            // 
            this.tileViewColumn_Arquivo_Classe.Caption = "Arquivo_Classe";
            this.tileViewColumn_Arquivo_Classe.FieldName = "Arquivo_Classe";
            this.tileViewColumn_Arquivo_Classe.Name = "tileViewColumn_Arquivo_Classe";
            this.tileViewColumn_Arquivo_Classe.Visible = true;
            this.tileViewColumn_Arquivo_Classe.VisibleIndex = 21;
            // 
            // tileViewColumn_Arquivo_Extensao
            // 
            this.tileViewColumn_Arquivo_Extensao.Caption = "Arquivo_Extensao";
            this.tileViewColumn_Arquivo_Extensao.FieldName = "Arquivo_Extensao";
            this.tileViewColumn_Arquivo_Extensao.Name = "tileViewColumn_Arquivo_Extensao";
            this.tileViewColumn_Arquivo_Extensao.Visible = true;
            this.tileViewColumn_Arquivo_Extensao.VisibleIndex = 22;
            // 
            // tileViewColumn_Arquivo_Nome
            // 
            this.tileViewColumn_Arquivo_Nome.Caption = "Arquivo_Nome";
            this.tileViewColumn_Arquivo_Nome.FieldName = "Arquivo_Nome";
            this.tileViewColumn_Arquivo_Nome.Name = "tileViewColumn_Arquivo_Nome";
            this.tileViewColumn_Arquivo_Nome.Visible = true;
            this.tileViewColumn_Arquivo_Nome.VisibleIndex = 23;
            // 
            // tileViewColumn_Arquivo_Tamanho
            // 
            this.tileViewColumn_Arquivo_Tamanho.Caption = "Arquivo_Tamanho";
            this.tileViewColumn_Arquivo_Tamanho.FieldName = "Arquivo_Tamanho";
            this.tileViewColumn_Arquivo_Tamanho.Name = "tileViewColumn_Arquivo_Tamanho";
            this.tileViewColumn_Arquivo_Tamanho.Visible = true;
            this.tileViewColumn_Arquivo_Tamanho.VisibleIndex = 24;
            // 
            // panelControl_Entrada
            // 
            this.panelControl_Entrada.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Entrada.Controls.Add(this.memoEdit_Texto);
            this.panelControl_Entrada.Controls.Add(this.panelControl_Botoes);
            this.panelControl_Entrada.Controls.Add(this.flowLayoutPanel_Arquivos);
            this.panelControl_Entrada.Controls.Add(this.labelControl_Editando);
            this.panelControl_Entrada.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Entrada.Location = new System.Drawing.Point(0, 426);
            this.panelControl_Entrada.Name = "panelControl_Entrada";
            this.panelControl_Entrada.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl_Entrada.Size = new System.Drawing.Size(340, 74);
            this.panelControl_Entrada.TabIndex = 2;
            // 
            // memoEdit_Texto
            // 
            this.memoEdit_Texto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Texto.Location = new System.Drawing.Point(4, 22);
            this.memoEdit_Texto.Name = "memoEdit_Texto";
            this.memoEdit_Texto.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.memoEdit_Texto.Properties.Appearance.Options.UseFont = true;
            this.memoEdit_Texto.Size = new System.Drawing.Size(256, 48);
            this.memoEdit_Texto.TabIndex = 0;
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes.Controls.Add(this.panelControl_Acoes);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Enviar);
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl_Botoes.Location = new System.Drawing.Point(260, 22);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.panelControl_Botoes.Size = new System.Drawing.Size(76, 48);
            this.panelControl_Botoes.TabIndex = 1;
            // 
            // panelControl_Acoes
            // 
            this.panelControl_Acoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Emoji);
            this.panelControl_Acoes.Controls.Add(this.simpleButton_Anexar);
            this.panelControl_Acoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Acoes.Location = new System.Drawing.Point(4, 0);
            this.panelControl_Acoes.Name = "panelControl_Acoes";
            this.panelControl_Acoes.Size = new System.Drawing.Size(72, 32);
            this.panelControl_Acoes.TabIndex = 0;
            // 
            // simpleButton_Anexar
            // 
            this.simpleButton_Anexar.Appearance.Font = new System.Drawing.Font("Segoe UI Emoji", 11F);
            this.simpleButton_Anexar.Appearance.Options.UseFont = true;
            this.simpleButton_Anexar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Anexar.Location = new System.Drawing.Point(36, 0);
            this.simpleButton_Anexar.Name = "simpleButton_Anexar";
            this.simpleButton_Anexar.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButton_Anexar.Size = new System.Drawing.Size(36, 32);
            this.simpleButton_Anexar.TabIndex = 1;
            this.simpleButton_Anexar.TabStop = false;
            this.simpleButton_Anexar.Text = "📎";
            // 
            // simpleButton_Emoji
            // 
            this.simpleButton_Emoji.Appearance.Font = new System.Drawing.Font("Segoe UI Emoji", 11F);
            this.simpleButton_Emoji.Appearance.Options.UseFont = true;
            this.simpleButton_Emoji.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton_Emoji.Location = new System.Drawing.Point(0, 0);
            this.simpleButton_Emoji.Name = "simpleButton_Emoji";
            this.simpleButton_Emoji.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.simpleButton_Emoji.Size = new System.Drawing.Size(36, 32);
            this.simpleButton_Emoji.TabIndex = 0;
            this.simpleButton_Emoji.TabStop = false;
            this.simpleButton_Emoji.Text = "🙂";
            // 
            // simpleButton_Enviar
            // 
            this.simpleButton_Enviar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.simpleButton_Enviar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Enviar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Enviar.ImageOptions.SvgImage")));
            this.simpleButton_Enviar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Enviar.Location = new System.Drawing.Point(4, 18);
            this.simpleButton_Enviar.Name = "simpleButton_Enviar";
            this.simpleButton_Enviar.Size = new System.Drawing.Size(72, 30);
            this.simpleButton_Enviar.TabIndex = 1;
            this.simpleButton_Enviar.Text = "Enviar";
            // 
            // flowLayoutPanel_Arquivos
            // 
            this.flowLayoutPanel_Arquivos.AutoSize = true;
            this.flowLayoutPanel_Arquivos.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel_Arquivos.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel_Arquivos.Location = new System.Drawing.Point(4, 22);
            this.flowLayoutPanel_Arquivos.Name = "flowLayoutPanel_Arquivos";
            this.flowLayoutPanel_Arquivos.Size = new System.Drawing.Size(332, 0);
            this.flowLayoutPanel_Arquivos.TabIndex = 3;
            this.flowLayoutPanel_Arquivos.Visible = false;
            // 
            // labelControl_Editando
            // 
            this.labelControl_Editando.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Editando.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl_Editando.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Editando.Location = new System.Drawing.Point(4, 4);
            this.labelControl_Editando.Name = "labelControl_Editando";
            this.labelControl_Editando.Padding = new System.Windows.Forms.Padding(2, 0, 0, 2);
            this.labelControl_Editando.Size = new System.Drawing.Size(332, 18);
            this.labelControl_Editando.TabIndex = 2;
            this.labelControl_Editando.Visible = false;
            // 
            // labelControl_Somente_Leitura
            // 
            this.labelControl_Somente_Leitura.Appearance.Options.UseTextOptions = true;
            this.labelControl_Somente_Leitura.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Somente_Leitura.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Somente_Leitura.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Somente_Leitura.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelControl_Somente_Leitura.Location = new System.Drawing.Point(0, 500);
            this.labelControl_Somente_Leitura.Name = "labelControl_Somente_Leitura";
            this.labelControl_Somente_Leitura.Padding = new System.Windows.Forms.Padding(4);
            this.labelControl_Somente_Leitura.Size = new System.Drawing.Size(340, 36);
            this.labelControl_Somente_Leitura.TabIndex = 3;
            this.labelControl_Somente_Leitura.Visible = false;
            // 
            // uscChat_Conversa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Mensagens);
            this.Controls.Add(this.panelControl_Entrada);
            this.Controls.Add(this.labelControl_Somente_Leitura);
            this.Controls.Add(this.panelControl_Busca);
            this.Controls.Add(this.panelControl_Topo);
            this.Name = "uscChat_Conversa";
            this.Size = new System.Drawing.Size(340, 536);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).EndInit();
            this.panelControl_Topo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Titulo)).EndInit();
            this.panelControl_Titulo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Busca)).EndInit();
            this.panelControl_Busca.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Busca.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Mensagens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileView_Mensagens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Entrada)).EndInit();
            this.panelControl_Entrada.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Texto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acoes)).EndInit();
            this.panelControl_Acoes.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Topo;
        private DevExpress.XtraEditors.PanelControl panelControl_Titulo;
        private DevExpress.XtraEditors.LabelControl labelControl_Titulo;
        private DevExpress.XtraEditors.LabelControl labelControl_Presenca;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Voltar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Janela;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Mais;
        private DevExpress.XtraEditors.PanelControl panelControl_Busca;
        private DevExpress.XtraEditors.TextEdit textEdit_Busca;
        private DevExpress.XtraEditors.LabelControl labelControl_Busca_Posicao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Busca_Anterior;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Busca_Proxima;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Busca_Fechar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraGrid.GridControl gridControl_Mensagens;
        private DevExpress.XtraGrid.Views.Tile.TileView tileView_Mensagens;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_ID;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Lado;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Nome;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Nome_Classe;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Texto;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Texto_Classe;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Hora;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Dia;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Dia_Classe;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Editada;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Editada_Classe;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Mencao_Classe;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Destaque_Classe;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Citacao;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Citacao_Classe;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Reacoes;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Reacoes_Classe;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Visto;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Visto_Classe;
        private DevExpress.XtraEditors.PanelControl panelControl_Entrada;
        private DevExpress.XtraEditors.LabelControl labelControl_Editando;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Texto;
        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Emoji;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Enviar;
        private DevExpress.XtraEditors.LabelControl labelControl_Somente_Leitura;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Miniatura;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Imagem_Classe;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Arquivo_Classe;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Arquivo_Extensao;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Arquivo_Nome;
        private DevExpress.XtraGrid.Columns.TileViewColumn tileViewColumn_Arquivo_Tamanho;
        private DevExpress.XtraEditors.PanelControl panelControl_Acoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Anexar;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Arquivos;
    }
}
