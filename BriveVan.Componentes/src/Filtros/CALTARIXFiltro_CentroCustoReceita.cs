/*
 * Collects a list of revenue cost centres in a combo box, each kept as a Dicionario item whose key
 * is the ID and whose text is "Classificacao | Nome". Entries come from the search form opened by
 * the search button or from direct CALTARIX_Adicionar calls, and the clear button removes them all
 * at once. They are read back either as objects or as a quoted list for an SQL IN clause, and
 * every add or clear raises CALTARIX_Alterou.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using CALTARIX;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Objetos;

using CALTARIXFormularios = BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios;

namespace BriveVan.Componentes.Filtros
{
    [Serializable()]
    public partial class CALTARIXFiltro_CentroCustoReceita : UserControl
    {

        #region "  Propriedades  "

        /// <summary>
        /// Backing field of CALTARIX_ReadOnly; it only drives the Enabled state of the two buttons,
        /// while the combo itself is left as it is.
        /// </summary>
        private Boolean myCALTARIX_ReadOnly;
        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        public Boolean CALTARIX_Permitir_Opcao_Todos { get => myPermitir_Opcao_Todos; set { myPermitir_Opcao_Todos = value; Ajustar_NullText(); } }
        /// <summary>
        /// Defaults to true, so unless the designer or caller changes it the placeholder is the
        /// shared label chosen in Ajustar_NullText.
        /// </summary>
        private Boolean myPermitir_Opcao_Todos = true;

        [Browsable(false)]
        [Description("Controle ComboBoxEdit encapsulado neste componente.")]
        public DevExpress.XtraEditors.ComboBoxEdit CALTARIX_Controle_ComboBoxEdit => comboBoxEdit_Centro_Custo;
        #endregion
        ///<summary>Informa se o controle está em modo de apenas leitura. No modo de apenas leitura, os botões de buscar e limpar serão desabilitados.</summary>
        public Boolean CALTARIX_ReadOnly
        {
            get => myCALTARIX_ReadOnly;
            set
            {
                myCALTARIX_ReadOnly = value;
                simpleButton_Buscar.Enabled = !myCALTARIX_ReadOnly;
                simpleButton_Limpar.Enabled = !myCALTARIX_ReadOnly;
            }

        }

        /// <summary>
        /// Raised after CALTARIX_Adicionar and CALTARIX_Limpar change the list; changing
        /// CALTARIX_Permitir_Opcao_Todos or CALTARIX_ReadOnly does not raise it.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Alterou;

        #region " Métodos"
        public CALTARIXFiltro_CentroCustoReceita()
        {
            // InitializeComponent has to run first, because Inicializar_Componentes and the click
            // handlers below use the controls it creates.
            InitializeComponent();
            Inicializar_Componentes();
            simpleButton_Buscar.Click += (s, e) =>
            {
                CALTARIXFormularios.CALTARIXFormularios objForms = new CALTARIXFormularios.CALTARIXFormularios();
                // The centre is added only when the search form returns true; a cancelled search
                // leaves the list alone and raises no event.
                if (objForms.CALTARIX_Exibir_Buscar_Centro_Custo_Receita(out clsCentro_Custo_Receita objCentro_Custo_Receita))
                {
                    CALTARIX_Adicionar(objCentro_Custo_Receita);
                }

            };
            simpleButton_Limpar.Click += (s, e) =>
            {
                CALTARIX_Limpar();
            };

        }

        private void Inicializar_Componentes()
        {
            // Shrinks the designer height of 75 to the combo's height (20 in the designer), and
            // the Resize handler reapplies it, so only the width can really change.
            this.Size = new System.Drawing.Size(Size.Width, comboBoxEdit_Centro_Custo.Size.Height);

            Resize += (s, e) =>
            {
                Size = new System.Drawing.Size(Size.Width, comboBoxEdit_Centro_Custo.Size.Height);
            };
            Ajustar_NullText();
        }

        public void CALTARIX_Limpar()
        {
            // Removes every selection, restores the placeholder text and raises CALTARIX_Alterou,
            // even when nothing was selected.
            comboBoxEdit_Centro_Custo.Properties.Items.Clear();
            Ajustar_NullText();
            CALTARIX_Alterou?.Invoke(this, new EventArgs());
        }

        private void Ajustar_NullText()
        {
            // Text is set together with NullText so the combo shows the new placeholder right
            // away, both at start-up and after a clear.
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

        public void CALTARIX_Adicionar(clsCentro_Custo_Receita objCentro_Custo_Receita)
        {

            // The display text is "Classificacao | Nome", the format that
            // CALTARIX_Pegar_Centros_Custo_Receita splits on " | ".
            comboBoxEdit_Centro_Custo.CALTARIX_Adicionar_Item(objCentro_Custo_Receita.ID, objCentro_Custo_Receita.Classificacao + " | " + objCentro_Custo_Receita.Nome);

            // Selects the last entry of the list so the combo displays it.
            comboBoxEdit_Centro_Custo.SelectedIndex = (comboBoxEdit_Centro_Custo.Properties.Items.Count - 1);

            CALTARIX_Alterou?.Invoke(this, new EventArgs());
        }

        /// <summary>Retorna uma lista com os centros de custo de receita que foram selecionados no controle.</summary>
        public List<clsCentro_Custo_Receita> CALTARIX_Pegar_Centros_Custo_Receita()
        {
            List<clsCentro_Custo_Receita> Retorna = new List<clsCentro_Custo_Receita>();

            foreach (var Item in comboBoxEdit_Centro_Custo.Properties.Items)
            {
                // Only ID, Classificacao and Nome are rebuilt. Splitting "1.01 | Vendas" once on
                // " | " gives "1.01" and "Vendas".
                clsCentro_Custo_Receita objCentro_Custo_Receita = new clsCentro_Custo_Receita(null)
                {
                    ID = (Item as Dicionario).Chave,
                    Classificacao = (Item as Dicionario).Descricao.Split(new[] { " | " }, 2, StringSplitOptions.None)[0],
                    Nome = (Item as Dicionario).Descricao.Split(new[] { " | " }, 2, StringSplitOptions.None)[1]
                };
                Retorna.Add(objCentro_Custo_Receita);
            }

            return Retorna;
        }

        /// <summary>
        /// Builds a comma list for an SQL IN clause: each key is wrapped in single quotes with
        /// inner quotes doubled, so keys A and O'B give 'A','O''B'. No items gives an empty string,
        /// and a null key gives ''.
        /// </summary>
        public string CALTARIX_Pegar_Centros_Custo_Receita_SQL_In()
        {
            string Retorna = string.Empty;
            for (int i = 0; i < comboBoxEdit_Centro_Custo.Properties.Items.Count; i++)
            {
                Dicionario objDicionario = comboBoxEdit_Centro_Custo.Properties.Items[i] as Dicionario;
                Retorna = Retorna + "'" + objDicionario.Chave?.Replace("'", "''") + "'";
                // The comma goes only between items, never after the last one.
                if (i < comboBoxEdit_Centro_Custo.Properties.Items.Count - 1)
                {
                    Retorna += ",";
                }
            }
            return Retorna;
        }

        #endregion
    }
}
