/*
 * Lists the databases returned by clsUpdater.Ler_Bases in a combo box and shows contract, licence
 * and version details in read-only fields. Changing the selection clears those fields and raises
 * CALTARIX_Base_Alterada. Exibir fills the fields from a clsUpdater_Contexto. Carregar_Bases
 * reloads the list and keeps the previous choice when its name is still present.
 */
using BriveVan.Global;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Windows.Forms;

namespace ValroZa.Updater {
    public partial class uscUpdater_Base : XtraUserControl {
        public event EventHandler<EventArgs> CALTARIX_Base_Alterada;

        public uscUpdater_Base()
        {
            InitializeComponent();

            // This also runs when Carregar_Bases changes the index. Clearing before raising the
            // event keeps the previous base's details from showing beside the new selection.
            comboBoxEdit_Base.SelectedIndexChanged += (s, e) =>
            {
                Limpar();

                CALTARIX_Base_Alterada?.Invoke(this,EventArgs.Empty);
            };
        }

        public clsDatabase Base_Selecionada => comboBoxEdit_Base.SelectedItem as clsDatabase;

        public void Carregar_Bases()
        {
            // The list is rebuilt with new objects, so the previous selection is found again by
            // Nome rather than by reference.
            var baseAnterior = Base_Selecionada == null ? string.Empty : Base_Selecionada.Nome;

            comboBoxEdit_Base.Properties.Items.BeginUpdate();
            comboBoxEdit_Base.Properties.Items.Clear();
            foreach (var databaseAtual in clsUpdater.Ler_Bases()) comboBoxEdit_Base.Properties.Items.Add(databaseAtual);
            comboBoxEdit_Base.Properties.Items.EndUpdate();

            var indice = -1;
            for (var i = 0; i < comboBoxEdit_Base.Properties.Items.Count; i++)
            {
                if (((clsDatabase)comboBoxEdit_Base.Properties.Items[i]).Nome == baseAnterior)
                {
                    indice = i;
                    break;
                }
            }

            // If the old name is missing, the first base is selected. An empty list leaves -1, so
            // nothing is selected and Base_Selecionada is null. For example, if "A" was selected
            // and the new list is "B","A", the index is 1.
            if (indice < 0 && comboBoxEdit_Base.Properties.Items.Count > 0) indice = 0;

            comboBoxEdit_Base.SelectedIndex = indice;
        }

        internal void Exibir(clsUpdater_Contexto objContexto)
        {
            textEdit_Contrato.Text = objContexto.Contrato_Numero;
            textEdit_Licenca.Text = objContexto.Licenca_ID;
            // A missing expiry date shows the fixed message instead of a date.
            textEdit_Licenca_Validade.Text = (objContexto.Licenca_Validade.HasValue == false) ? "SEM VALIDADE NO POOL DE LICENÇAS DA CALTARIX SISTEMAS" : objContexto.Licenca_Validade.Value.ToString("dd/MM/yyyy");
            textEdit_Razao_Social.Text = objContexto.Razao_Social;
            textEdit_Endereco.Text = objContexto.Endereco;
            textEdit_Versao_Atual.Text = (objContexto.Versao_Atual.HasValue == false) ? "SEM HISTÓRICO" : objContexto.Versao_Atual.Value.ToString();
            // A missing update date leaves the field blank.
            textEdit_Versao_Atual_Data.Text = (objContexto.Versao_Atual_Data.HasValue == false) ? string.Empty : objContexto.Versao_Atual_Data.Value.ToString("dd/MM/yyyy HH:mm:ss");
            textEdit_Versao_Disponivel.Text = objContexto.Versao_Disponivel.ToString();
            textEdit_Versao_Repositorio.Text = objContexto.Versao_Repositorio_Disponivel.ToString();
            textEdit_Ambiente.Text = objContexto.Ambiente_Descricao;

        }


        public void Limpar()
        {
            textEdit_Contrato.Text = string.Empty;
            textEdit_Licenca.Text = string.Empty;
            textEdit_Licenca_Validade.Text = string.Empty;
            textEdit_Razao_Social.Text = string.Empty;
            textEdit_Endereco.Text = string.Empty;
            textEdit_Versao_Atual.Text = string.Empty;
            textEdit_Versao_Atual_Data.Text = string.Empty;
            textEdit_Versao_Disponivel.Text = string.Empty;
            textEdit_Versao_Repositorio.Text = string.Empty;
            textEdit_Ambiente.Text = string.Empty;

        }
    }
}
