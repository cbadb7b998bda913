using System;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.FluentDesignSystem;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Global;

namespace BriveVan.Componentes.CALTARIXWiki
{
    /// <summary>
    /// Componente que adiciona um botão para abrir um artigo da wiki do ERP Atmos no navegador.
    /// O botão pode ser criado em uma aba (RibbonPage), em um grupo já existente
    /// (RibbonPageGroup), no painel Ribbon inteiro, na barra de títulos de um
    /// FluentDesignForm ou no rodapé de um XtraForm.
    /// </summary>
    public partial class CALTARIXWiki : Component
    {
        private const string BaseUrl = "https://helpdesk.example";
        private const string ErpApiKey = "YOUR_API_KEY";

        /// <summary>
        /// One static HttpClient is shared by every instance and click so connections are reused.
        /// Per-request headers therefore go on each HttpRequestMessage, not on the shared client.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient();

        /// <summary>
        /// This is the article opened by the buttons. When it is null or empty, a click does
        /// nothing.
        /// </summary>
        public string CALTARIX_Artigo_ID { get; set; }

        public CALTARIXWiki()
        {
            InitializeComponent();
        }

        public CALTARIXWiki(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Adiciona o botão da wiki em um <see cref="RibbonPage"/>, criando um grupo dedicado.
        /// </summary>
        public void CALTARIX_Criar_Botao(RibbonPage ribbonPage)
        {
            var ribbonPageGroup = new RibbonPageGroup()
            {
                AllowTextClipping = false,
                Text = Idioma.CALTARIXWiki_RibbonPageGroup
            };

            var barButtonItem = CriarBarButtonItem(ribbonPage.Ribbon);
            ribbonPageGroup.ItemLinks.Add(barButtonItem);

            ribbonPage.Groups.Add(ribbonPageGroup);
        }

        /// <summary>
        /// Adiciona o botão da wiki em um <see cref="RibbonPageGroup"/> já existente.
        /// </summary>
        public void CALTARIX_Criar_Botao(RibbonPageGroup ribbonPageGroup)
        {
            // Page or Ribbon may be null when the group is not attached yet. The item is then not
            // registered in any ribbon's Items collection.
            var barButtonItem = CriarBarButtonItem(ribbonPageGroup.Page?.Ribbon);
            ribbonPageGroup.ItemLinks.Add(barButtonItem);
        }

        /// <summary>
        /// Adiciona o botão da wiki no painel Ribbon. Se existir o botão "Fechar", cria um grupo
        /// novo na mesma aba e o posiciona logo à esquerda do grupo onde está esse botão. Caso
        /// contrário, cria um grupo novo na aba selecionada (ou na primeira aba).
        /// </summary>
        public void CALTARIX_Criar_Botao(RibbonControl ribbon)
        {
            if (ribbon == null)
            {
                throw new ArgumentNullException(nameof(ribbon));
            }

            // Every page is searched and item names are matched case-insensitively. The first
            // group holding "barButtonItem_Fechar" is used.
            RibbonPageGroup grupoFechar = Localizar_Grupo_Do_Botao(ribbon, "barButtonItem_Fechar");

            // The target page is chosen in this order: the page of the close button's group, then
            // the selected page, then the first page.
            RibbonPage ribbonPage = grupoFechar != null
                ? grupoFechar.Page
                : (ribbon.SelectedPage ?? (ribbon.Pages.Count > 0 ? ribbon.Pages[0] : null));

            if (ribbonPage == null)
            {
                throw new InvalidOperationException("O ribbon não tem nenhuma página para receber o grupo de ajuda.");
            }

            var ribbonPageGroup = new RibbonPageGroup()
            {
                AllowTextClipping = false,
                Name = "ribbonPageGroup_Wiki",
                Text = Idioma.CALTARIXWiki_RibbonPageGroup
            };

            ribbonPageGroup.ItemLinks.Add(this.CriarBarButtonItem(ribbon));

            // Inserting at the close group's index puts the help group just to its left. For
            // example, with the close group at 3, help goes to 3 and close shifts to 4.
            int indiceGrupoFechar = grupoFechar == null ? -1 : ((System.Collections.IList)ribbonPage.Groups).IndexOf(grupoFechar);

            if (indiceGrupoFechar >= 0)
            {
                ribbonPage.Groups.Insert(indiceGrupoFechar, ribbonPageGroup);
            }
            else
            {
                ribbonPage.Groups.Add(ribbonPageGroup);
            }
        }

        private static RibbonPageGroup Localizar_Grupo_Do_Botao(RibbonControl ribbon, string nome_Botao)
        {
            foreach (RibbonPage page in ribbon.Pages)
            {
                foreach (RibbonPageGroup group in page.Groups)
                {
                    foreach (BarItemLink link in group.ItemLinks)
                    {
                        if (link.Item != null && string.Equals(link.Item.Name, nome_Botao, StringComparison.OrdinalIgnoreCase))
                        {
                            return group;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Adiciona o botão da wiki na barra de títulos de um <see cref="FluentDesignForm"/>.
        /// </summary>
        public void CALTARIX_Criar_Botao(FluentDesignForm fluentDesignForm)
        {
            // No ribbon is passed here. The item is added to the title control's Manager and Items
            // as well as its TitleItemLinks.
            BarButtonItem barButtonItem = this.CriarBarButtonItem();
            barButtonItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;

            FluentDesignFormControl fluentDesignControl = fluentDesignForm.FluentDesignFormControl;
            fluentDesignControl.Manager.Items.Add(barButtonItem);
            fluentDesignControl.Items.Add(barButtonItem);
            fluentDesignControl.TitleItemLinks.Add(barButtonItem);
        }

        /// <summary>
        /// Adiciona o botão da wiki no rodapé de um <see cref="XtraForm"/>, utilizando o botão
        /// "Desistência" como modelo (mesma aparência e dimensões).
        /// </summary>
        public void CALTARIX_Criar_Botao(XtraForm form)
        {
            // The footer panel only exists after a CALTARIX_Ajustar_Tela_Alreraa_* call on the
            // form, which is why the exception names it.
            var panel = (System.Windows.Forms.Control)form.CALTARIX_Pegar_Panel_Botoes();

            if (panel == null)
            {
                throw new InvalidOperationException("O botão da wiki precisa do rodapé da tela síncrona. Chame um CALTARIX_Ajustar_Tela_Alreraa_* antes de CALTARIX_Criar_Botao.");
            }

            var buttonModelo = form.CALTARIX_Pegar_Botao_Desistencia();

            var simpleButton = new SimpleButton()
            {
                Name = "simpleButton_Wiki",
                Text = Idioma.CALTARIXWiki_BarButtonItem,
                Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left,
                Location = new Point(4, 4),
                TabStop = false
            };

            if (buttonModelo != null)
            {
                simpleButton.Size = buttonModelo.Size;
                simpleButton.ImageLocation = buttonModelo.ImageLocation;
                simpleButton.ImageToTextAlignment = buttonModelo.ImageToTextAlignment;
            }
            else
            {
                simpleButton.Size = new Size(95, 30);
                simpleButton.ImageLocation = ImageLocation.MiddleLeft;
                simpleButton.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            }

            // Icons are 32 px for buttons taller than 30 and 16 px otherwise, so the 95x30
            // fallback gets 16.
            int icone_Tamanho = simpleButton.Height > 30 ? 32 : 16;
            simpleButton.ImageOptions.SvgImage = svgImageCollection["support"];
            simpleButton.ImageOptions.SvgImageSize = new Size(icone_Tamanho, icone_Tamanho);

            simpleButton.Click += SimpleButton_Click;

            // The button is widened but never shrunk below the model width. For example, a best
            // width of 110 becomes 118 against a 95-wide model.
            panel.Controls.Add(simpleButton);

            //Texto ocupa mais que a largura modelo: mesma margem mínima de 8px que o form aplica no redimensionamento
            int largura_Natural = simpleButton.CalcBestSize().Width + 8;

            if (largura_Natural > simpleButton.Width)
            {
                simpleButton.Width = largura_Natural;
            }
        }

        /// <summary>
        /// Cria o botão da wiki com o ícone "support" de <see cref="SvgImageCollection"/>.
        /// </summary>
        private BarButtonItem CriarBarButtonItem(RibbonControl ribbonControl = null)
        {
            var barButtonItem = new BarButtonItem
            {
                Caption = Idioma.CALTARIXWiki_BarButtonItem
            };
            barButtonItem.ImageOptions.SvgImage = this.svgImageCollection["support"];

            ribbonControl?.Items.Add(barButtonItem);

            barButtonItem.ItemClick += BarButtonItem_ItemClick;
            return barButtonItem;
        }

        private async void BarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            await Abrir_Artigo_Com_Botao_Desabilitado(sender as BarButtonItem);
        }

        private async void SimpleButton_Click(object sender, EventArgs e)
        {
            await Abrir_Artigo_Com_Botao_Desabilitado(sender as SimpleButton);
        }

        /// <summary>
        /// The clicked button stays disabled for the whole request so repeated clicks cannot start
        /// parallel requests. Every exception is caught here because the callers are async void.
        /// The finally block always re-enables the button.
        /// </summary>
        private async Task Abrir_Artigo_Com_Botao_Desabilitado(Component botao)
        {
            BarButtonItem barButton = botao as BarButtonItem;
            SimpleButton simpleButton = botao as SimpleButton;

            if (barButton != null)
            {
                barButton.Enabled = false;
            }
            if (simpleButton != null)
            {
                simpleButton.Enabled = false;
            }

            try
            {
                await CALTARIX_Abrir_Artigo();
            }
            catch (Exception ex)
            {
                GlobalUtil.Mensagem.Exibir_Erro(ex.Message);
            }
            finally
            {
                if (barButton != null)
                {
                    barButton.Enabled = true;
                }
                if (simpleButton != null)
                {
                    simpleButton.Enabled = true;
                }
            }
        }

        public async Task CALTARIX_Abrir_Artigo()
        {
            await CALTARIX_Abrir_Artigo(CALTARIX_Artigo_ID);
        }

        // ------------------------
        // "Gateway" segura: obtém a URL via API e abre no navegador padrão
        // ------------------------

        public async Task CALTARIX_Abrir_Artigo(string artigoId)
        {
            if (string.IsNullOrEmpty(artigoId))
            {
                return;
            }

            // The article ID is escaped as a query value, and idlang is always en, es or pt.
            string url = $"{BaseUrl}/api/links/sign?idpage={Uri.EscapeDataString(artigoId)}&idlang={ObterIdiomaApi()}";

            using (var request = new HttpRequestMessage(HttpMethod.Get, url))
            {
                request.Headers.Add("X-Api-Key", ErpApiKey);

                // The continuation need not return to the UI thread, since Process.Start touches
                // no control. The caller's own await still resumes on the UI thread to re-enable
                // the button.
                HttpResponseMessage response = await _httpClient.SendAsync(request).ConfigureAwait(false);
                // A non-success status throws HttpRequestException, which the click handler shows
                // as a message.
                response.EnsureSuccessStatusCode();

                string payload = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                // A regex takes the first "url" string property, up to its closing double quote,
                // and the JSON escape sequences in the value are then decoded.
                var match = Regex.Match(payload, "\"url\"\\s*:\\s*\"((?:[^\"\\\\]|\\\\.)+)\"");
                if (!match.Success)
                {
                    throw new InvalidOperationException("Resposta inválida da API.");
                }

                string targetUrl = Regex.Unescape(match.Groups[1].Value);

                Uri targetUri;
                // Only absolute http or https URIs reach Process.Start, which hands them to the
                // shell's default browser. Any other scheme gets the same error as a malformed
                // reply.
                if (!Uri.TryCreate(targetUrl, UriKind.Absolute, out targetUri)
                    || (targetUri.Scheme != Uri.UriSchemeHttps && targetUri.Scheme != Uri.UriSchemeHttp))
                {
                    throw new InvalidOperationException("Resposta inválida da API.");
                }

                Process.Start(targetUri.AbsoluteUri);
            }
        }

        /// <summary>
        /// Maps the UI culture to the service's language codes. Any language other than English or
        /// Spanish falls back to Portuguese, for example fr-FR gives "pt".
        /// </summary>
        private static string ObterIdiomaApi()
        {
            string lang = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                       
            if (lang == "en") return "en";
            if (lang == "es") return "es";
            
            return "pt";
        }
    }
}
