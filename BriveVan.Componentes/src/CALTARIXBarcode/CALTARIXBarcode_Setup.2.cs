using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXBarcode
{
    public partial class CALTARIXBarcode_Setup : XtraUserControl
    {
        //https://docs.devexpress.com/WindowsForms/2600/controls-and-libraries/printing-exporting-and-other-capabilities/barcode-printing/create-a-barcode
        public CALTARIXBarcode_Setup()
        {
            // Combo and New stay disabled until CALTARIX_Carregar fills the list, so nothing can
            // be chosen before data exists.
            InitializeComponent();
            comboBoxEdit_Barcode.Enabled = false;
            simpleButton_Novo.Enabled = false;

            // Locks the control to one combo row tall; the Resize handler reapplies this,
            // overriding the 69-pixel designer height.
            this.Height = comboBoxEdit_Barcode.Height;
            this.simpleButton_Editar.Enabled = false;
            this.Resize += (s, e) => {
                this.Height = comboBoxEdit_Barcode.Height;
            };
            comboBoxEdit_Barcode.SelectedIndexChanged += (s, e) =>
            {
                // Index 0 is the "<NÃO DEFINIDO>" placeholder, so Edit is allowed only on a real
                // setup.
                simpleButton_Editar.Enabled = comboBoxEdit_Barcode.SelectedIndex > 0;
            };
            simpleButton_Editar.Click += (s, e) => 
            {
                frmBarcode frm = new frmBarcode();
                frm.ID = this.ID;
                frm.Carregar();
                
                if(frm.ShowDialog() == DialogResult.OK)
                {
                    // Reload before ID is set, so the combo already holds the saved entry when ID
                    // positions it.
                    CALTARIX_Carregar();//atualizar dados do comboBox
                    this.ID = frm.ID;//posicionar no cadastro editado
                }
            };
            simpleButton_Novo.Click += (s, e) => {
                frmBarcode frm = new frmBarcode();
                // int.MinValue tells the form to create a new record, the same value ID returns
                // for "none".
                frm.ID = int.MinValue;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    CALTARIX_Carregar();//atualizar dados do comboBox
                    this.ID = frm.ID;//posicionar no cadastro editado
                }
            };
        }
        //Converti o int para string para não dar erro de escopo e da certo igual ao .ID do DevExpress.
        //Não foi usado o Cast por causa do retorno int.MinValue
        [Browsable(false)]
        public int ID
        {
            // Returns int.MinValue both for an empty list and for the placeholder at index 0, so
            // callers cannot tell these apart.
            get {
                if (comboBoxEdit_Barcode.Properties.Items.Count > 0)
                {
                    if (comboBoxEdit_Barcode.SelectedIndex == 0)
                        return int.MinValue;
                    else
                        return Convert.ToInt32(comboBoxEdit_Barcode.CALTARIX_Pegar_Item().Chave);
                }
                else
                    return int.MinValue;
            }
            // Does nothing while the list is empty; set ID only after CALTARIX_Carregar.
            set
            {
                if (comboBoxEdit_Barcode.Properties.Items.Count > 0)
                    comboBoxEdit_Barcode.CALTARIX_Posicionar_Item(value.ToString(), 0);
            }
        }
        /// <summary>
        /// Opens its own connection and closes it afterwards; load errors go to Processar_Erro and
        /// are not rethrown.
        /// </summary>
        public void CALTARIX_Carregar()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                CALTARIX_Carregar(objConexao);
            }
            catch (Exception ex)
            {
                GlobalUtil.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }
        /// <summary>
        /// Uses the connection as given and leaves it open; the caller owns it.
        /// </summary>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            comboBoxEdit_Barcode.Properties.Items.Clear();
            // The true flag and the text add the placeholder entry at index 0, which the ID
            // property depends on.
            comboBoxEdit_Barcode.CALTARIX_Carregar_CALTARIX_Barcode_Setup(objConexao, true, "<NÃO DEFINIDO>");
            comboBoxEdit_Barcode.Enabled = true;
            simpleButton_Novo.Enabled = true;
        }
    }
}
