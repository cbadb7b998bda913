/*
 * Edits a client's certificate settings: whether the client requires a certificate, and a list of
 * e-mail addresses. Carregar splits the client's stored e-mail text on ';', trims it, drops blank
 * entries and binds the resulting list to the grid. The Add and Remove buttons change that same
 * list in place and refresh the grid. Salvar joins the list back into one string and writes both
 * values to the client. Cliente must be set before Carregar or Salvar, because both dereference
 * it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    public partial class uscCad_Cliente_Qualidade : XtraUserControl
    {
        private clsCliente myCliente;
        public clsCliente Cliente { set { myCliente = value; } }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Cliente { get; set; }

        /// <summary>
        /// The grid's data source after Carregar, which replaces this instance with a new list. The
        /// button handlers mutate it directly, so RefreshDataSource is what makes the grid show
        /// each change.
        /// </summary>
        private List<String> myEmails_Certificado = new List<string>();

        //Construtor
        public uscCad_Cliente_Qualidade()
        {
            InitializeComponent();

            //Inicilizar os eventos do formulário
            simpleButton_Email_Nfe_Add.Click += new EventHandler((s, e) =>
            {
                // An empty result (an invalid address) adds nothing. Duplicate addresses are not
                // checked.
                String Email = _Pegar_Email();
                if (!Email.IsNullOrWhiteSpace())
                {
                    myEmails_Certificado.Add(Email.Trim());
                    gridControl_Email_Certificado.RefreshDataSource();
                }
            });
            simpleButton_Email_Nfe_Remove.Click += new EventHandler((s, e) =>
            {
                // A negative handle means no data row is focused, for example when the grid is
                // empty.
                if (gridView_Email_Certificado.FocusedRowHandle < 0)
                    return;

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No)
                    return;

                // Column 0 holds the string itself, and List.Remove deletes only the first equal
                // entry, so one of several duplicates is removed per click.
                myEmails_Certificado.Remove(gridView_Email_Certificado.GetFocusedRowCellValue(gridView_Email_Certificado.Columns[0]).ToString());
                gridControl_Email_Certificado.RefreshDataSource();
            });

            Inicializar_Componentes();
        }

        //Métodos Privados
        private String _Pegar_Email()
        {
            //Variáveis
            string myEmail = string.Empty;

            //Exibir a janela para digitar o e-mail
            if (this.caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit(Idiomas.Mensagens_Telas.uscCad_Cliente__Novo_Endereco_Email, String.Empty, true, ref myEmail, false))
            {
                // An address that fails validation shows a warning and is reset to empty, which
                // the Add handler then ignores.
                if (!myEmail.Trim().CALTARIX_Eh_Email_Valido(false))
                {
                    Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00052);
                    myEmail = string.Empty;
                }
            }

            // When the dialog returns false, the text skips validation and is returned trimmed.
            return myEmail.Trim();
        }
        private void Inicializar_Componentes()
        {
            //Ajustar a interface grafica do formulário            
            this.Dock = DockStyle.Fill;

            //Ajustar o GRID do email_nfe
            GridView_Atributos objAtributos_Email_NFe = new GridView_Atributos()
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                    Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                    Quebrar_Linha_Row = false,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Checkbox_Selecao = false,
                    Exibir_Foco_Na_Selecao = true
                };
            gridView_Email_Certificado.CALTARIX_Ajustar_UI(objAtributos_Email_NFe);
            gridView_Email_Certificado.OptionsView.ShowColumnHeaders = false;

            //Ajustar os botões
            simpleButton_Email_Nfe_Add.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Adicionar, ImageLocation.MiddleLeft, ImageAlignToText.LeftCenter);
            simpleButton_Email_Nfe_Remove.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Remover, ImageLocation.MiddleLeft, ImageAlignToText.LeftCenter);
        }

        //Métodos Publicos
        public void Limpar()
        {
            //Limpar os componentes de interface gráfica
            checkEdit_Certificado.Checked = false;
            // Unbinding the grid leaves myEmails_Certificado as it was; Carregar builds a fresh
            // list.
            gridControl_Email_Certificado.DataSource = null;
        }
        public void Carregar()
        {
            //Variáveis
            myEmails_Certificado = new List<string>();
            String[] Emails = myCliente.Email_Certificado.Split(';');
            foreach (var Email in Emails)
            {
                if (!Email.IsNullOrWhiteSpace())
                    myEmails_Certificado.Add(Email.Trim());
            }
            gridControl_Email_Certificado.DataSource = myEmails_Certificado;
            // The checkbox is loaded from the client after the grid is bound.
            checkEdit_Certificado.Checked = myCliente.Cliente_Exige_Certificado;
        }
        public void Salvar()
        {
            String Emails = string.Empty;
            foreach (var item in myEmails_Certificado)
            {
                if (Emails.IsNullOrWhiteSpace())
                    Emails = item ?? "";
                else
                    Emails = Emails + "; " + item;
            }

            // Carregar trims the space after each ';', so this format loads back into the same
            // list.
            myCliente.Email_Certificado = Emails;
            myCliente.Cliente_Exige_Certificado = checkEdit_Certificado.Checked;
        }
        public void Validar(BriveVan._Util.Seguranca.clsRestricoes objRestricoes)
        {
        }
    }
}
