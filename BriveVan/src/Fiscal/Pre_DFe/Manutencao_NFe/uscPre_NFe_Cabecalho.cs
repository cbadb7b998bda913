/*
 * Shows the header of a pre-NFe in read-only editors: the identification fields, one party block
 * with name, tax IDs and address, and the supplier linked to that party. Carregar stores the
 * validator, fills every editor through _Carregar, and then listens for the "Customizacao"
 * property change to refresh the banner. _Carregar fills the party block from Pre_DFe_NFe_Dest
 * when it exists and from Pre_DFe_NFe_Emit otherwise. The linked supplier comes from
 * Nota_Fiscal_Terceiros when present. The supplier button picks a supplier, associates it with the
 * emitter and reloads through _Carregar, so Carregar must have run before the button is clicked.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Negocios.DFe.Pre_DFe;
using BriveVan.Objetos;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout.Utils;
using System;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Fiscal.Pre_DFe.Manutencao_NFe
{
    public partial class uscPre_NFe_Cabecalho : XtraUserControl
    {
        /// <summary>
        /// Set only by Carregar and null until then; _Carregar, _Informar_Customizacao and the
        /// supplier button handler all dereference it.
        /// </summary>
        Pre_DFe_NFe_Validador myPre_DFe_NFe_Validador;
        /// <summary>
        /// Holds the label's {0}/{1} template, captured on the first banner update, so later
        /// updates format from the template rather than from text that was already formatted.
        /// </summary>
        string myFormato_Customizacao;

        /// <summary>
        /// Write-only properties: each one just puts the value into its read-only editor and
        /// nothing reads it back.
        /// </summary>
        public string chNFe { set { this.textEdit_chNFe.Text = value; } }
        public string nNf { set { this.textEdit_nNf.Text = value; } }
        public string serie { set { this.textEdit_serie.Text = value; } }
        public string dHEmi { set { this.textEdit_dHEmi.Text = value; } }
        public string natOp { set { this.textEdit_natOp.Text = value; } }
        public string xNome { set { this.textEdit_xNome.Text = value; } }
        public string CNPJ_CPF { set { this.textEdit_CNPJ_CPF.Text = value; } }
        public string IE { set { this.textEdit_IE.Text = value; } }
        public string Fornecedor_Vinculado { set { this.textEdit_Fornecedor.Text = value; } }
        public string xLgr { set { this.textEdit_xLgr.Text = value; } }
        public string nro { set { this.textEdit_nro.Text = value; } }
        public string xCpl { set { this.textEdit_xCpl.Text = value; } }
        public string xBairro { set { this.textEdit_xBairro.Text = value; } }
        public string cMun { set { this.textEdit_cMun.Text = value; } }
        public string xMun { set { this.textEdit_xMun.Text = value; } }
        public string UF { set { this.textEdit_UF.Text = value; } }
        public string CEP { set { this.textEdit_CEP.Text = value; } }
        public string fone { set { this.textEdit_fone.Text = value; } }

        public uscPre_NFe_Cabecalho()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it changes the visibility of a layout item
            // that the designer code creates.
            Inicializar_Componentes();

            //_EventHandler
            this.simpleButton_Vincular_Fornecedor.Click += (s, e) =>
            {
                CALTARIXFormularios objCALTARIXFormularios = new CALTARIXFormularios();
                clsFornecedor objFornecedor;

                // For this one customization ID the search is limited to suppliers whose document
                // matches the CNPJ/CPF shown in the header; every other ID searches by status
                // only.
                if (Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                {
                    // Single quotes are doubled so the text can sit inside the quoted filter
                    // literal; for example, a'b becomes a''b.
                    string filtro = $"dist_docu_01 = '{(this.textEdit_CNPJ_CPF.Text ?? string.Empty).Replace("'", "''")}'";
                    // A false result, such as a cancelled search, returns before any connection is
                    // opened or any association is made.
                    if (!objCALTARIXFormularios.CALTARIX_Exibir_Buscar_Fornecedor(out objFornecedor, filtro))
                        return;
                }
                else
                {
                    if (!objCALTARIXFormularios.CALTARIX_Exibir_Buscar_Fornecedor(out objFornecedor, "dist_stat = 'EX'"))
                        return;
                }
                
                // Declared outside the try so the catch can close it if a later step throws.
                CALTARIX.ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

                    // The chosen supplier is loaded through this connection before it is passed to
                    // the emitter, so the association works with the full record.
                    objFornecedor.Conexao = objConexao;
                    objFornecedor.Carregar();

                    // The connection is lent to the emitter only for the association and cleared
                    // afterwards. It is closed before _Carregar runs, because _Carregar opens its
                    // own connection.
                    myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Conexao = objConexao;
                    myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Associar_Fornecedor(objFornecedor);
                    myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Conexao = null;
                    objConexao.Fechar();

                    // Reloading refreshes the "Fornecedor Vinculado" text with the supplier just
                    // associated.
                    _Carregar();
                }
                catch (Exception ex)
                {
                    // objConexao is still null if its constructor threw, and it is closed only
                    // while open, so a connection that was already closed is not closed twice.
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();

                    Util.Erros.Processar_Erro(ex);
                }
            };
        }

        //_Funcões
        private void Inicializar_Componentes()
        {
            // Fills the parent container.
            this.Dock = DockStyle.Fill;

            // The button starts hidden for every customization ID except this one; _Carregar can
            // still make it visible later when Pre_DFe_NFe_Dest is present.
            if (Logon.Empresa.ID_Customizacao != "FENVETOR_CAMBUI")
            {
                layoutControlItem_Vincular.Visibility = LayoutVisibility.Never;
            }
        }

        public void Carregar(Pre_DFe_NFe_Validador objPre_DFe_NFe_Validador)
        {
            // Stored before _Carregar runs, because _Carregar reads everything from this field.
            myPre_DFe_NFe_Validador = objPre_DFe_NFe_Validador;
            
            _Carregar();

            // The handler updates only the customization banner; the other fields are refreshed
            // only by Carregar or by the supplier button.
            myPre_DFe_NFe_Validador.PropertyChanged += (s, e) =>
            {
                // Se a propriedade alterada for o usuario de customizacao chama o metodo para atualizar
                if (e.PropertyName == "Customizacao")
                    _Informar_Customizacao();
            };
        }

        private void _Carregar()
        {
            // This connection is given to Pre_DFe_NFe for this load and closed at the end of the
            // method.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            //_Atribui Conexao para os Itens que necessitam
            myPre_DFe_NFe_Validador.Pre_DFe_NFe.Conexao = objConexao;

            //_Exibe os Dados da Pre_DFe_NFe
            this.chNFe = myPre_DFe_NFe_Validador.Pre_DFe_NFe_infProt.chNFe;
            // Number, series and operation nature are copied as they are; the emission date is
            // formatted as day/month/year hours:minutes on the 24-hour clock.
            this.nNf = myPre_DFe_NFe_Validador.Pre_DFe_NFe_IDE.nNf;
            this.serie = myPre_DFe_NFe_Validador.Pre_DFe_NFe_IDE.serie;
            this.dHEmi = myPre_DFe_NFe_Validador.Pre_DFe_NFe_IDE.dhEmi.ToString("dd/MM/yyyy HH:mm");
            this.natOp = myPre_DFe_NFe_Validador.Pre_DFe_NFe_IDE.natOp;

            //_Se Não Exister Nota Fiscal de Terceiros Atribui o Emit
            if (myPre_DFe_NFe_Validador.Pre_DFe_NFe.Nota_Fiscal_Terceiros == null)
            {
                //_Exibe Cliente ou Fornecedor Vinculado
                if (myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Fornecedor != null)
                    this.Fornecedor_Vinculado = $"{myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Fornecedor.Codigo} - {myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.Fornecedor.Fantasia}";
                else
                    this.Fornecedor_Vinculado = "<NÃO VINCULADO>";

                // No modulo compra o objeto Pre_DFe_NFe_Dest estara nulo, pois o importador usado sera o em Pre_DFe_NFe_Emit
                if (myPre_DFe_NFe_Validador.Pre_DFe_NFe_Dest != null)
                {
                    // Habilita o botão para poder associar o emitente ao fornecedor em fiscal, pois estava causando
                    // um problema em Fiscal na hora de carregar o XML com o emitente e Compra com o Destinatário, pois em compra quando estava sendo associado, ficava
                    // com o vinculo ao contrario, associava o Fornecedor ao Destinatário. Com esse botão habilitado, pode ser associado o fornecedor ao emitente normalmente
                    layoutControlItem_Vincular.Visibility = LayoutVisibility.Always;
                }
            }
            else
            {
                //_Exibe Cliente ou Fornecedor Vinculado
                if (myPre_DFe_NFe_Validador.Pre_DFe_NFe.Nota_Fiscal_Terceiros.Emitente.Fornecedor != null)
                    this.Fornecedor_Vinculado = $"{myPre_DFe_NFe_Validador.Pre_DFe_NFe.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Codigo} - {myPre_DFe_NFe_Validador.Pre_DFe_NFe.Nota_Fiscal_Terceiros.Emitente.Fornecedor.Fantasia}";
                else if (myPre_DFe_NFe_Validador.Pre_DFe_NFe.Nota_Fiscal_Terceiros.Emitente.Cliente != null)
                    this.Fornecedor_Vinculado = $"CLIENTE: {myPre_DFe_NFe_Validador.Pre_DFe_NFe.Nota_Fiscal_Terceiros.Emitente.Cliente.Codigo} - {myPre_DFe_NFe_Validador.Pre_DFe_NFe.Nota_Fiscal_Terceiros.Emitente.Cliente.Fantasia}";
                else
                    this.Fornecedor_Vinculado = "<NÃO VINCULADO>";
            }

            // Pre_DFe_NFe_Dest estara nulo quando o importador para a operação assume somente o emitente do XML, por exemplo CTe
            // nesse caso, se Pre_DFe_NFe_Dest nulo, usa os dados do Emitente no cabeçalho
            if (myPre_DFe_NFe_Validador.Pre_DFe_NFe_Dest != null)
            {
                //_Exibe os Dados de Destinatário
                this.xNome = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Dest.xNome;
                
                // CNPJ is preferred over CPF. A value that is only whitespace counts as missing,
                // and when both are missing the field is blanked so no text from an earlier load
                // is left behind.
                if (!myPre_DFe_NFe_Validador.Pre_DFe_NFe_Dest.CNPJ.IsNullOrWhiteSpace())
                    this.CNPJ_CPF = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Dest.CNPJ;
                else if (!myPre_DFe_NFe_Validador.Pre_DFe_NFe_Dest.CPF.IsNullOrWhiteSpace())
                    this.CNPJ_CPF = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Dest.CPF;
                else
                    this.CNPJ_CPF = string.Empty;

                // The remaining fields are assigned directly, so a null value from the object
                // clears the matching editor.
                this.IE = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Dest.IE;
                this.xLgr = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Dest.ender_xLgr;
                this.nro = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Dest.ender_nro;
                this.xCpl = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Dest.ender_xCpl;
                this.xBairro = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Dest.ender_xBairro;
                this.cMun = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Dest.ender_cMun;
                this.xMun = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Dest.ender_xMun;
                this.UF = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Dest.ender_UF;
                this.CEP = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Dest.ender_CEP;
                this.fone = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Dest.ender_fone;
            }
            else
            {
                //_Exibe os Dados do Emitente
                this.xNome = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.xNome;

                // Same CNPJ-then-CPF choice as in the destinatário branch, applied here to the
                // emitter.
                if (!myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.CNPJ.IsNullOrWhiteSpace())
                    this.CNPJ_CPF = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.CNPJ;
                else if (!myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.CPF.IsNullOrWhiteSpace())
                    this.CNPJ_CPF = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.CPF;
                else
                    this.CNPJ_CPF = string.Empty;

                // The emitter's address fills the same editors the destinatário would, so the
                // labels do not show which party is displayed.
                this.IE = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.IE;
                this.xLgr = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.ender_xLgr;
                this.nro = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.ender_nro;
                this.xCpl = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.ender_xCpl;
                this.xBairro = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.ender_xBairro;
                this.cMun = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.ender_cMun;
                this.xMun = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.ender_xMun;
                this.UF = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.ender_UF;
                this.CEP = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.ender_CEP;
                this.fone = myPre_DFe_NFe_Validador.Pre_DFe_NFe_Emit.ender_fone;
            }

            // When there is no customization session, the banner keeps the hidden state set in the
            // designer, unless a later "Customizacao" change shows it.
            if (myPre_DFe_NFe_Validador.Pre_DFe_NFe.Sessao_Customizacao != null)
                _Informar_Customizacao();

            // Reached only if nothing above throws.
            objConexao.Fechar();
        }

        private void _Informar_Customizacao()
        {
            // Only the first call captures the template; later calls reuse it, so repeated updates
            // do not format an already formatted string.
            if (myFormato_Customizacao == null)
                myFormato_Customizacao = labelControl_Customizacao.Text;

            // Informa os dados de Usuario e Data de Customização na tela
            labelControl_Customizacao.Text = String.Format(myFormato_Customizacao, myPre_DFe_NFe_Validador.Pre_DFe_NFe.Data_Customizacao.ToString("dd/MM/yyyy HH:mm"), myPre_DFe_NFe_Validador.Pre_DFe_NFe.Sessao_Customizacao.Usuario.Nome);
            // Once shown, the banner is not hidden again by this control.
            layoutControlItem_Customizacao.Visibility = LayoutVisibility.Always;
        }
    }
}
