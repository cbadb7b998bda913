/*
 * Adds a localized help button to several DevExpress hosts: a ribbon page, a ribbon group, a whole
 * ribbon, a Fluent form title bar, or the footer panel of an XtraForm. Each button's click handler
 * disables the button, asks an HTTP API for a signed link to the article in CALTARIX_Artigo_ID,
 * and opens that link with Process.Start. Errors are shown as a message, and the button is
 * re-enabled afterwards. One static HttpClient serves every instance. The XtraForm overload
 * depends on a footer panel that an earlier CALTARIX_Ajustar_Tela_Alreraa_* call must create.
 */
using System;
using System.Threading.Tasks;

namespace BriveVan.Componentes.CALTARIXWiki
{
    public class CALTARIXWiki : System.ComponentModel.Component
    {
        private const string BaseUrl = "https://docs-portal.example";
        /// <summary>
        /// Sent in the X-Api-Key header of every article request.
        /// </summary>
        private const string ErpApiKey = "YOUR_API_KEY";

        /// <summary>
        /// Holds the "support" icon loaded by InitializeComponent. Both button builders read it, so
        /// they depend on the constructor having run.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Static, so all instances reuse one client and its connections.
        /// </summary>
        private static readonly System.Net.Http.HttpClient _httpClient = new System.Net.Http.HttpClient();

        /// <summary>
        /// Read by the parameterless CALTARIX_Abrir_Artigo. When it is null or empty, a click sends
        /// no request.
        /// </summary>
        public string? CALTARIX_Artigo_ID { get; set; }

        public CALTARIXWiki() => InitializeComponent();

        public CALTARIXWiki(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Creates a new group on the given page. The item is registered in the page's ribbon Items
        /// before its link is added to the group.
        /// </summary>
        public void CALTARIX_Criar_Botao(DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage)
        {
            var grupo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup()
            {
                AllowTextClipping = false,
                Text = Idiomas.Idioma.CALTARIXWiki_RibbonPageGroup
            };
            var item = CriarBarButtonItem(ribbonPage.Ribbon);
            grupo.ItemLinks.Add(item);
            ribbonPage.Groups.Add(grupo);
        }

        public void CALTARIX_Criar_Botao(DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup)
        {
            // If the group is not yet on a page, Page?.Ribbon is null, and the item is linked
            // without being added to any ribbon's Items.
            var item = CriarBarButtonItem(ribbonPageGroup.Page?.Ribbon);
            ribbonPageGroup.ItemLinks.Add(item);
        }

        public void CALTARIX_Criar_Botao(DevExpress.XtraBars.Ribbon.RibbonControl ribbon)
        {
            if (ribbon is null)
                throw new ArgumentNullException(nameof(ribbon));

            // Searches every page for the group holding the button named barButtonItem_Fechar, so
            // the help group can sit next to it.
            var grupo_Botao_Fechar = Localizar_Grupo_Do_Botao(ribbon, "barButtonItem_Fechar");

            // If the close button is found, its page is used. Otherwise the selected page is used,
            // and failing that the first page.
            var page = grupo_Botao_Fechar is null ? ribbon.SelectedPage ?? (ribbon.Pages.Count > 0 ? ribbon.Pages[0] : null) : grupo_Botao_Fechar.Page;
            if (page is null)
                throw new InvalidOperationException("O ribbon não tem nenhuma página para receber o grupo de ajuda.");

            var grupo_Wiki = new DevExpress.XtraBars.Ribbon.RibbonPageGroup()
            {
                AllowTextClipping = false,
                Name = "ribbonPageGroup_Wiki",
                Text = Idiomas.Idioma.CALTARIXWiki_RibbonPageGroup
            };
            grupo_Wiki.ItemLinks.Add(CriarBarButtonItem(ribbon));

            // Inserting at the close group's index places the help group before it. For example,
            // with the close group at index 2, the help group takes index 2 and the close group
            // moves to 3. Without a close group, the help group is appended at the end.
            var posicao_Grupo = grupo_Botao_Fechar is null ? -1 : page.Groups.IndexOf(grupo_Botao_Fechar);
            if (posicao_Grupo >= 0)
                page.Groups.Insert(posicao_Grupo, grupo_Wiki);
            else
                page.Groups.Add(grupo_Wiki);
        }

        /// <summary>
        /// Scans pages, then groups, then item links in order, and returns the first group whose
        /// item name matches ignoring case. Returns null when nothing matches or the ribbon has no
        /// pages.
        /// </summary>
        private static DevExpress.XtraBars.Ribbon.RibbonPageGroup? Localizar_Grupo_Do_Botao(DevExpress.XtraBars.Ribbon.RibbonControl ribbon, string nome_Botao)
        {
            foreach (DevExpress.XtraBars.Ribbon.RibbonPage page in ribbon.Pages)
            {
                foreach (DevExpress.XtraBars.Ribbon.RibbonPageGroup grupo in page.Groups)
                {
                    //Verifica todos os botões do grupo
                    foreach (DevExpress.XtraBars.BarItemLink link in grupo.ItemLinks)
                    {
                        //Se faz sentido pesquisar o botão pelo nome
                        if (link.Item is not null)
                            if (string.Equals(link.Item.Name, nome_Botao, StringComparison.OrdinalIgnoreCase))
                                return grupo;
                    }
                }
            }

            return null;
        }
        public void CALTARIX_Criar_Botao(DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm fluentDesignForm)
        {
            var item = CriarBarButtonItem();
            // CaptionGlyph shows both the caption and the support icon in the title bar.
            item.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            var control = fluentDesignForm.FluentDesignFormControl;
            // The item is added to the manager's Items and the control's Items before it is linked
            // into the title bar.
            control.Manager.Items.Add(item);
            control.Items.Add(item);
            control.TitleItemLinks.Add(item);
        }

        public void CALTARIX_Criar_Botao(DevExpress.XtraEditors.XtraForm form)
        {
            // Needs the footer panel created by a CALTARIX_Ajustar_Tela_Alreraa_* call, so the
            // order of calls matters.
            var painelBotoes = Extensoes.ExtXtraForm.CALTARIX_Pegar_Panel_Botoes(form);
            if (painelBotoes is null)
                throw new InvalidOperationException("O botão da wiki precisa do rodapé da tela síncrona. Chame um CALTARIX_Ajustar_Tela_Alreraa_* antes de CALTARIX_Criar_Botao.");

            // When the form has a cancel button, the help button copies its size and image layout.
            // Otherwise it falls back to 95×30 with the image centered.
            var simpleButtonDesistir = Extensoes.ExtXtraForm.CALTARIX_Pegar_Botao_Desistencia(form);
            var button = new DevExpress.XtraEditors.SimpleButton
            {
                Name = "simpleButton_Wiki",
                Text = Idiomas.Idioma.CALTARIXWiki_BarButtonItem,
                Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left,
                Location = new System.Drawing.Point(4, 4),
                TabStop = false
            };
            if (simpleButtonDesistir is not null)
            {
                button.Size = simpleButtonDesistir.Size;
                button.ImageLocation = simpleButtonDesistir.ImageLocation;
                button.ImageToTextAlignment = simpleButtonDesistir.ImageToTextAlignment;
            }
            else
            {
                button.Size = new System.Drawing.Size(95, 30);
                button.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
                button.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            }
            // Icon size follows button height. The 30-pixel fallback height gives 16, and a copied
            // height of 40 gives 32.
            var tamanhoIcone = button.Height > 30 ? 32 : 16;
            button.ImageOptions.SvgImage = svgImageCollection["support"];
            button.ImageOptions.SvgImageSize = new System.Drawing.Size(tamanhoIcone, tamanhoIcone);
            button.Click += SimpleButton_Click;

            // The button is added to the panel before CalcBestSize so the measurement uses the
            // panel's context.
            painelBotoes.Controls.Add(button);
            //Ajusta a largura do botão para não cortar o texto que são traduzidos em idiomas diferente
            var larguraAjustada = button.CalcBestSize().Width + 8;
            // The button only ever grows. A copied width larger than the measured text width plus
            // 8 is kept.
            if (larguraAjustada > button.Width)
                button.Width = larguraAjustada;
        }

        /// <summary>
        /// Each call returns a new item with its own click subscription. With no ribbon passed, the
        /// item is not added to any ribbon's Items collection.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem CriarBarButtonItem(DevExpress.XtraBars.Ribbon.RibbonControl? ribbonControl = null)
        {
            var barButtonItem = new DevExpress.XtraBars.BarButtonItem
            {
                Caption = Idiomas.Idioma.CALTARIXWiki_BarButtonItem
            };
            barButtonItem.ImageOptions.SvgImage = svgImageCollection["support"];

            ribbonControl?.Items.Add(barButtonItem);
            barButtonItem.ItemClick += BarButtonItem_ItemClick;
            return barButtonItem;
        }

        /// <summary>
        /// The handlers are async void. Exceptions from opening the article are caught inside
        /// Abrir_Artigo_Com_Botao_Desabilitado, so none reach the caller.
        /// </summary>
        private async void BarButtonItem_ItemClick(object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            await Abrir_Artigo_Com_Botao_Desabilitado(sender as DevExpress.XtraBars.BarButtonItem);
        }

        private async void SimpleButton_Click(object? sender, EventArgs e)
        {
            await Abrir_Artigo_Com_Botao_Desabilitado(sender as DevExpress.XtraEditors.SimpleButton);
        }

        /// <summary>
        /// Envia a requisição de página na api, enquanto estiver carregando página, mantém desabilitado o botão de página Wiki
        /// </summary>
        private async Task Abrir_Artigo_Com_Botao_Desabilitado(System.ComponentModel.Component? botao)
        {
            // At most one cast succeeds. If the sender is neither type, the article still opens,
            // but no button is disabled.
            var barButton = botao as DevExpress.XtraBars.BarButtonItem;
            var simpleButton = botao as DevExpress.XtraEditors.SimpleButton;
            if (barButton is not null)
                barButton.Enabled = false;
            if (simpleButton is not null)
                simpleButton.Enabled = false;

            try
            {
                await CALTARIX_Abrir_Artigo();
            }
            catch (Exception erro)
            {
                // Network, HTTP status and parse errors all end here as a message box showing only
                // the exception text.
                Global.GlobalUtil.Mensagem.Exibir_Erro(erro.Message);
            }
            finally
            {
                // Runs after both success and failure, so the button does not stay disabled.
                if (barButton is not null)
                    barButton.Enabled = true;
                if (simpleButton is not null)
                    simpleButton.Enabled = true;
            }
        }

        public async Task CALTARIX_Abrir_Artigo()
        {
            await CALTARIX_Abrir_Artigo(this.CALTARIX_Artigo_ID);
        }

        public async Task CALTARIX_Abrir_Artigo(string? artigoId)
        {
            // Returns without any request, so a missing article ID does nothing visible.
            if (string.IsNullOrEmpty(artigoId))
                return;

            // The article ID is URL-escaped. The language comes from the current UI culture.
            var requestUri = $"{BaseUrl}/api/links/sign?idpage={Uri.EscapeDataString(artigoId)}&idlang={ObterIdiomaApi()}";
            using var request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Get, requestUri);
            request.Headers.Add("X-Api-Key", ErpApiKey);

            var response = await _httpClient.SendAsync(request).ConfigureAwait(false);
            // A non-success status throws here, and the button wrapper reports it.
            response.EnsureSuccessStatusCode();

            var json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            // The signed URL is pulled from the JSON with a regular expression, and its JSON escape
            // sequences are then unescaped.
            var match = System.Text.RegularExpressions.Regex.Match(json, "\"url\"\\s*:\\s*\"((?:[^\"\\\\]|\\\\.)+)\"");
            if (!match.Success)
                throw new InvalidOperationException("Resposta inválida da API.");

            // Regex.Unescape turns JSON escapes such as \/ back into plain characters before the
            // URL is checked.
            var url = System.Text.RegularExpressions.Regex.Unescape(match.Groups[1].Value);
            // Only absolute http or https URLs are opened. Any other scheme, or a relative value,
            // raises the same error as a missing url field.
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                throw new InvalidOperationException("Resposta inválida da API.");

            System.Diagnostics.Process.Start(url);
        }

        /// <summary>
        /// Maps the two-letter UI language code to en, es or pt. Any other code, such as fr, falls
        /// back to pt.
        /// </summary>
        private static string ObterIdiomaApi()
        {
            var idioma = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            if (idioma == "en") return "en";
            else if (idioma == "es") return "es";
            else return "pt";
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the components container also disposes svgImageCollection, which was
            // created with that container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(components);
            ((System.ComponentModel.ISupportInitialize)(svgImageCollection)).BeginInit();
            // 
            // svgImageCollection
            // 
            svgImageCollection.Add("support", "image://svgimages/outlook inspired/support.svg");
            ((System.ComponentModel.ISupportInitialize)(svgImageCollection)).EndInit();
        }

        #endregion
    }
}
