using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Componentes.Util;
using BriveVan.Componentes.Idiomas;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Controle filtro de busca serchlookup de funcionario padrão, com as seguintes características:
    /// Seis formas de busca
    /// 1) Ve se Funcionarios ativos => será utilizada a procedure sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar, é usada a metodo .CALTARIX_Carregar_Ativos
    /// 2) Ver se todos os funcionarios => será utilizada a procedure sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar_Todos, é usada a metodo .CALTARIX_Carregar_Todos
    /// 3) Ve se Funcionarios NÃO Vendedores e Ativos => será utilizada a procedure sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar_Nao_Vend_Ativos, é usado o metodo .CALTARIX_Carregar_Especial(objContecao, Esp.Nao_Vendedores_e_Ativos)
    /// 4) Ve se Funcionarios NÃO Usuarios e Ativos => será utilizada a procedure sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar_Nao_User_Ativos, é usado o metodo .CALTARIX_Carregar_Especial(objContecao, Esp.Nao_Usuarios_e_Ativos)
    /// 5) Ve se Funcionarios NÃO Operadores e Ativos => será utilizada a procedure sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar_Nao_Oper_Ativos, é usado o metodo .CALTARIX_Carregar_Especial(objContecao, Esp.Nao_Operadores_e_Ativos)
    /// 6) Ve se Funcionarios NÃO Operadores de Caixa e Ativos => será utilizada a procedure sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar_Nao_Oper_Caixa_Ativos, é usado o metodo .CALTARIX_Carregar_Especial(objContecao, Esp.Nao_Operadores_Caixa_e_Ativos)
    /// </summary>
    public class CALTARIXFiltro_Funcionario_searchLookUpEdit : UserControl
    {
        // Objeto interno de busca
        private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

        private System.ComponentModel.IContainer components = null;

        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        /// <summary>Controle de comboBox do atmos para o padrão do formulario</summary>
        public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get
            {
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit;
            }
        }
        
        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        /// <summary>Permitir que a opção todos seja visivel na lista</summary>
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
            }
            set
            {
                myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        /// <summary>Funcionario selecionado - Do tipo Objetos.clsFuncionario</summary>
        public clsFuncionario Funcionario
        {
            get
            {
                if (CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
                {
                    return null;
                }
                else
                {
                    // At design time null is returned even with a value selected, so no session
                    // object is built.
                    if (DesignTimeHelper.IsInDesignMode(this) == false)
                    {
                        clsFuncionario Funcionario_Retornar = new clsFuncionario(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual);
                        // A new object is built on each read, with only ID filled from the
                        // editor's key value.
                        Funcionario_Retornar.ID = CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();
                        return Funcionario_Retornar;
                    }
                    return null;
                }
            }
            set
            {
                if (value == null)
                {
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
                }
                else
                {
                    // Writing ID selects the matching row in the editor. Null clears the
                    // selection.
                    CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
                }
            }
        }

        /// <summary>Construtor para a inicialização padrão</summary>
        public CALTARIXFiltro_Funcionario_searchLookUpEdit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The default is the active-employee procedure, so a load through the inner object
            // before any load method runs lists active employees.
            myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar",
                                            Idioma.CALTARIXFiltro_Funcionario_searchLookUpEdit_NoSel);

            // The same three columns serve all six procedures, so each procedure must return
            // empl_code, empl_desc and dept_desc.
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "empl_code");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "empl_desc");
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Departamento", "dept_desc");

            myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;

            this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
            // The control's height is tied to the inner editor's height, so only the width follows
            // the designer or the docking.
            this.Height = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Height;

            // Any later resize, such as one from Dock or Anchor, gets the height forced back. Only
            // width changes take effect.
            this.Resize += (s, e) =>
            {
                this.Height = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Height;
            };
        }

        /// <summary>Limpar o componente, reconfigura-lo</summary>
        public void CALTARIX_Limpar()
        {
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
        }

        /// <summary>Carregar, será carregado com a procedure sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar</summary>
        public void CALTARIX_Carregar_Ativos(ConexaoSqlClient objConexao)
        {
            // The procedure name is kept on the inner object and survives between calls. Each load
            // method therefore sets it first, or the previous call's procedure would run again.
            myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar";
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

        /// <summary>Carregar, será carregado com a procedure sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar_Todos</summary>
        public void CALTARIX_Carregar_Todos(ConexaoSqlClient objConexao)
        {
            myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar_Todos";
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

        /// <summary>Tipo de carregamento especial de Funcionarios</summary>
        public enum Esp
        {
            /// <summary>Sp usada sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar_Nao_Vend_Ativos</summary>
            Nao_Vendedores_e_Ativos,
            /// <summary>Sp usada sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar_Nao_User_Ativos</summary>
            Nao_Usuarios_e_Ativos,
            /// <summary>Sp usada sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar_Nao_Oper_Ativos</summary>
            Nao_Operadores_e_Ativos,
            /// <summary>Sp usada sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar_Nao_Oper_Caixa_Ativos</summary>
            Nao_Operadores_Caixa_e_Ativos
        }

        /// <summary>Carregamento de Funcionarios com validacoes</summary>
        public void CALTARIX_Carregar_Especial(ConexaoSqlClient objConexao, Esp tipo)
        {
            // Buscando procedure de acordo com tipo
            if (tipo == Esp.Nao_Vendedores_e_Ativos)
            {
                myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar_Nao_Vend_Ativos";
            }
            else if (tipo == Esp.Nao_Usuarios_e_Ativos)
            {
                myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar_Nao_User_Ativos";
            }
            else if (tipo == Esp.Nao_Operadores_e_Ativos)
            {
                myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar_Nao_Oper_Ativos";
            }
            else if (tipo == Esp.Nao_Operadores_Caixa_e_Ativos)
            {
                // A tipo that matches none of the four members assigns no name. The load then
                // reuses the procedure left by the previous call, or the constructor's default.
                myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar_Nao_Oper_Caixa_Ativos";
            }

            // Carregando
            myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
        }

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
            this.SuspendLayout();
            // 
            // CALTARIXFiltro_Funcionario_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Veiculo_ComboBoxEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.ResumeLayout(false);
        }
    }
}
