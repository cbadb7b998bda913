/*
 * Keeps a list of revenue cost centers in a combo box whose text can't be typed into. The search
 * button opens a lookup dialog, and each center chosen there goes through CALTARIX_Adicionar. That
 * method stores the center's ID with a "Classificacao | Nome" description, selects it and raises
 * CALTARIX_Alterou. The clear button calls CALTARIX_Limpar, which empties the list, restores the
 * placeholder text and raises the same event. Callers read the list back either as rebuilt objects
 * or as a quoted, comma-separated ID string, and the placeholder text depends on
 * CALTARIX_Permitir_Opcao_Todos.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Global;
using CALTARIX;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Resources.Idiomas;
using BriveVan.Objetos;

namespace BriveVan.Componentes.Filtros
{
    [Serializable]
    public partial class CALTARIXFiltro_CentroCustoReceita : UserControl
    {
        #region "Propriedades"
        /// <summary>
        /// Exposes the inner combo box itself. Items added to it directly do not raise
        /// CALTARIX_Alterou, and they must be Dicionario instances, because both readers below cast
        /// every item to that type.
        /// </summary>
        [Browsable(false), Description("Controle ComboBoxEdit encapsulado neste componente.")]
        public DevExpress.XtraEditors.ComboBoxEdit CALTARIX_Controle_ComboBoxEdit
        {
            get
            {
                return comboBoxEdit_Centro_Custo;
            }
        }
        #region "Eventos"
        /// <summary>
        /// Raised from CALTARIX_Adicionar and CALTARIX_Limpar only, with this control as sender, so
        /// user selection changes inside the combo do not raise it.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Alterou;
        #endregion
        /// <summary>
        /// Starts false, and the designer leaves both buttons enabled, so a new control is editable
        /// until this is set.
        /// </summary>
        private bool myCALTARIX_ReadOnly = false;
        public bool CALTARIX_ReadOnly
        {
            get
            {
                return myCALTARIX_ReadOnly;
            }
            set
            {
                myCALTARIX_ReadOnly = value;

                // Only the two buttons are disabled. CALTARIX_Adicionar and CALTARIX_Limpar still
                // change the list when called from code.
                this.simpleButton_Buscar.Enabled = !myCALTARIX_ReadOnly;
                this.simpleButton_Limpar.Enabled = !myCALTARIX_ReadOnly;
            }
        }
        /// <summary>
        /// Starts true, so the constructor's call to Ajustar_NullText shows the shared resource
        /// label until the property is changed.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;
        [Browsable(true), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."),
        Category("CALTARIX")]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                return myPermitir_Opcao_Todos;
            }
            set
            {
                myPermitir_Opcao_Todos = value;
                // Re-runs the placeholder logic at once, which also writes the placeholder into
                // Text even when items are already in the list.
                Ajustar_NullText();
            }
        }
        #endregion
        #region "Construtor"
        public CALTARIXFiltro_CentroCustoReceita()
        {
            InitializeComponent();
            // Must run after InitializeComponent because it reads the combo box's height.
            Inicializar_Componentes();

            // A new forms helper is created on every click. The list changes only when the dialog
            // call returns true, so nothing is added when no center comes back.
            this.simpleButton_Buscar.Click += (s, e) =>
            {
                BriveVan.Objetos.clsCentro_Custo_Receita objCentro_Custo_Receita;
                CALTARIXFormularios.CALTARIXFormularios objForms = new CALTARIXFormularios.CALTARIXFormularios();
                if (objForms.CALTARIX_Exibir_Buscar_Centro_Custo_Receita(out objCentro_Custo_Receita))
                {
                    CALTARIX_Adicionar(objCentro_Custo_Receita);
                }
            };
            //limpar o campo
            this.simpleButton_Limpar.Click += (s, e) => CALTARIX_Limpar();
        }

        /// <summary>
        /// Locks the control's height to the combo's height. With the designer's 395x75 and a
        /// 20-pixel combo, the control becomes 395x20. The Resize handler reapplies this, so only
        /// the width can change.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //ajusta o size do user control para o tamanho real do component que tem no user control
            this.Size = new Size(this.Size.Width, comboBoxEdit_Centro_Custo.Size.Height);
            this.Resize += (s, e) => this.Size = new Size(this.Size.Width, comboBoxEdit_Centro_Custo.Size.Height);

            Ajustar_NullText();
        }
        #endregion
        #region "Sub-Rotinas"
        /// <summary>
        /// Removes every item, not just the selection. The event is raised even if the list was
        /// already empty.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            //limpa o campo
            comboBoxEdit_Centro_Custo.Properties.Items.Clear();

            Ajustar_NullText();
            CALTARIX_Alterou?.Invoke(this, new EventArgs());
        }
        private void Ajustar_NullText()
        {
            if (myPermitir_Opcao_Todos)
            {
                comboBoxEdit_Centro_Custo.Properties.NullText = Compartilhado.RES_LBL_00020;
                comboBoxEdit_Centro_Custo.Text = Compartilhado.RES_LBL_00020;
            }
            else
            {
                comboBoxEdit_Centro_Custo.Properties.NullText = Idioma.CALTARIXFiltro_CALTARIXCentroCustoReceita;
                comboBoxEdit_Centro_Custo.Text = Idioma.CALTARIXFiltro_CALTARIXCentroCustoReceita;
            }
        }
        /// <summary>
        /// The argument must not be null, because its ID is read directly.
        /// </summary>
        public void CALTARIX_Adicionar(BriveVan.Objetos.clsCentro_Custo_Receita objCentro_Custo_Receita)
        {
            // The description is stored as "Classificacao | Nome".
            // CALTARIX_Pegar_Centros_Custo_Receita splits it back on " | ", so changing this format
            // breaks that method.
            comboBoxEdit_Centro_Custo.CALTARIX_Adicionar_Item(objCentro_Custo_Receita.ID, objCentro_Custo_Receita.Classificacao + " | " + objCentro_Custo_Receita.Nome);

            // Selects the item just appended, which is the last one. With 2 items before the call,
            // Count becomes 3 and index 2 is selected.
            comboBoxEdit_Centro_Custo.SelectedIndex = comboBoxEdit_Centro_Custo.Properties.Items.Count - 1;
            CALTARIX_Alterou?.Invoke(this, new EventArgs());
        }
        #endregion
        #region "MÉTODOS COMPARTILHADOS"
        /// <summary>
        /// Builds new objects carrying only ID, Classificacao and Nome, taken from each item's key
        /// and description. An empty combo gives an empty list.
        /// </summary>
        public List<BriveVan.Objetos.clsCentro_Custo_Receita> CALTARIX_Pegar_Centros_Custo_Receita()
        {
            List<BriveVan.Objetos.clsCentro_Custo_Receita> objLista = new List<BriveVan.Objetos.clsCentro_Custo_Receita>();
            foreach (Dicionario item in this.comboBoxEdit_Centro_Custo.Properties.Items)
            {
                BriveVan.Objetos.clsCentro_Custo_Receita objCentroCusto = new BriveVan.Objetos.clsCentro_Custo_Receita(null);
                objCentroCusto.ID = item.Chave;
                // Split once on " | ": "1.01 | Vendas" gives "1.01" and "Vendas". A
                // description without " | " makes index [1] throw.
                objCentroCusto.Classificacao = item.Descricao.Split(new[] { " | " }, 2, StringSplitOptions.None)[0];
                objCentroCusto.Nome = item.Descricao.Split(new[] { " | " }, 2, StringSplitOptions.None)[1];
                objLista.Add(objCentroCusto);
            }
            return objLista;
        }
        //Usado para consulta no SQL
        public string CALTARIX_Pegar_Centros_Custo_Receita_SQL_In()
        {
            // Returns an empty string when there are no items. Each key is wrapped in single
            // quotes with inner quotes doubled, so keys A and O'B give 'A','O''B'. A null key
            // becomes '' through the "" + concatenation, and no comma follows the last entry.
            string strRetorno = string.Empty;
            for (int i = 0; i < this.comboBoxEdit_Centro_Custo.Properties.Items.Count; i++)
            {
                Dicionario obj = this.comboBoxEdit_Centro_Custo.Properties.Items[i] as Dicionario;
                strRetorno += "'" + ("" + obj.Chave).Replace("'", "''") + "'";
                if (i < this.comboBoxEdit_Centro_Custo.Properties.Items.Count - 1)
                    strRetorno += ",";
            }
            return strRetorno;
        }
        #endregion
    }
}
