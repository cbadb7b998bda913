/*
 * Supplier filter that lets the user pick several suppliers through an inner multi-value
 * persistence control docked at the top, with its height kept equal to that control's. The
 * selection is read back as a key list, a quoted SQL IN fragment and a count, all taken from the
 * inner control. The inner control raises a search event; F3 fills the keys from a supplier search
 * dialog, and ENTER fills them by looking up the typed code on a short-lived connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_Fornecedor_Persistencia_Multi : UserControl
    {
        /// <summary>
        /// Inner control that holds the selected keys; every public member forwards to it.
        /// </summary>
        private CALTARIXPersistencia.CALTARIXPersistencia_Multi CALTARIXPersistencia_Combo_Fornecedor;
        /// <summary>
        /// Supplier search dialog provider, created in the components container so Dispose releases
        /// it.
        /// </summary>
        private CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        private IContainer components = null;

        public CALTARIXPersistencia.CALTARIXPersistencia_Multi CALTARIX_Controle_CALTARIXPersistencia_Multi { get => this.CALTARIXPersistencia_Combo_Fornecedor; }

        /// <summary>
        /// Lista de fornecedores Selecionados
        /// </summary>
        [Browsable(false)]
        public List<string> CALTARIX_Fornecedores 
        {
            get 
            {
                return CALTARIXPersistencia_Combo_Fornecedor.CALTARIX_Chaves;
            }
        }
        /// <summary>
        /// Retorna a lista CALTARIX_Fornecedores em Formato SQL in.
        /// Ex.: '7F77C5D4-1DAA-49E0-B72E','4A173678-3850-4378-A0D0'
        /// Obs.: Não vai parenteses no início e nem ao final
        /// </summary>
        [Browsable(false)]
        public string CALTARIX_Fornecedores_SQL_IN 
        {
            get 
            {
                return CALTARIXPersistencia_Combo_Fornecedor.CALTARIX_Chaves_SQL_IN_Com_Aspa;
            }
        }
        /// <summary>
        /// Retorna a quantidade de fornecedores selecionados
        /// </summary>
        [Browsable(false)]
        public int CALTARIX_Count 
        {
            get 
            {
                return CALTARIXPersistencia_Combo_Fornecedor.CALTARIX_Count;
            }
        }

        [Browsable(true)]
        public CALTARIXFiltro_Fornecedor_Persistencia_Multi()
        {
            // InitializeComponent must run first because the height sync and the event
            // subscription below read the inner control it creates.
            InitializeComponent();
            Inicializar_Componentes();
            CALTARIXPersistencia_Combo_Fornecedor.CALTARIX_Procurar += new EventHandler<CALTARIXPesistencia_Multi_ProcurarEventArgs>(CALTARIXPersistencia_Combo_Fornecedor_CALTARIX_Procurar);
            // Each resize resets the height to the inner control's, so only the width follows the
            // layout; the 58 height from the designer does not last.
            this.Resize += (s, _e) => { this.Height = CALTARIXPersistencia_Combo_Fornecedor.Height; };
        }
        private void CALTARIXPersistencia_Combo_Fornecedor_CALTARIX_Procurar(object sender, CALTARIXPesistencia_Multi_ProcurarEventArgs e)
        {
            // F3: keys are added only when the dialog returns true. Each chosen supplier
            // contributes its ID as the key, its code, and its trade name as the description.
            // Origins other than F3 and ENTER add nothing.
            if (e.Origem_Solicitacao == CALTARIXPesistencia_Multi_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                List<clsFornecedor> lstFornecedor = new List<clsFornecedor>();
                if (caltarixFormularios.CALTARIX_Exibir_Buscar_Fornecedor(out lstFornecedor))
                {
                    foreach (var item in lstFornecedor)
                        e.Chaves.Add(new CALTARIXPesistencia_Multi_Chaves()
                        {
                            Chave_Primaria = item.ID,
                            Codigo = item.Codigo,
                            Descricao = item.Fantasia
                        });
                }
            }
            else if (e.Origem_Solicitacao == CALTARIXPesistencia_Multi_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                // ENTER: a new connection is opened from the logon string and a supplier with no
                // session is loaded by the typed code. A key is added only when the load reports
                // success, and the connection is closed afterwards.
                CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                clsFornecedor objFornecedor = new clsFornecedor((clsSessao)null, myConexao);

                objFornecedor.Codigo = e.Codigo_Digitado;
                if (objFornecedor.Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por.Codigo))
                {
                    e.Chaves.Add(new CALTARIXPesistencia_Multi_Chaves()
                    {
                        Chave_Primaria = objFornecedor.ID,
                        Codigo = objFornecedor.Codigo,
                        Descricao = objFornecedor.Fantasia
                    });
                }
                myConexao.Fechar();
            }

        }
        private void Inicializar_Componentes()
        {
            // Matches the wrapper's starting height to the inner control right after the designer
            // sizes it.
            this.Height = CALTARIXPersistencia_Combo_Fornecedor.Height;
        }
        public void CALTARIX_Limpar()
        {
            this.CALTARIXPersistencia_Combo_Fornecedor.CALTARIX_Limpar();
        }
        public void CALTARIX_Adicionar_Valor(string sChave_Primaria, string sCodigo, string sDescricao)
        {
            // Adds a value directly, with no database lookup and no search event.
            this.CALTARIXPersistencia_Combo_Fornecedor.CALTARIX_Adicionar_Valor(sChave_Primaria, sCodigo, sDescricao);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.CALTARIXPersistencia_Combo_Fornecedor = new CALTARIXPersistencia.CALTARIXPersistencia_Multi();
            this.caltarixFormularios = new CALTARIXFormularios.CALTARIXFormularios(this.components);
            this.SuspendLayout();
            // 
            // CALTARIXPersistencia_Combo_Fornecedor
            // 
            this.CALTARIXPersistencia_Combo_Fornecedor.CALTARIX_Codigo_MaxLength = 6;
            this.CALTARIXPersistencia_Combo_Fornecedor.CALTARIX_Codigo_Size = 8;
            this.CALTARIXPersistencia_Combo_Fornecedor.Dock = DockStyle.Top;
            this.CALTARIXPersistencia_Combo_Fornecedor.Location = new System.Drawing.Point(0, 0);
            this.CALTARIXPersistencia_Combo_Fornecedor.Name = "CALTARIXPersistencia_Combo_Fornecedor";
            this.CALTARIXPersistencia_Combo_Fornecedor.Size = new System.Drawing.Size(399, 43);
            this.CALTARIXPersistencia_Combo_Fornecedor.TabIndex = 0;
            // 
            // CALTARIXFiltro_Fornecedor_Persistencia_Multi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.CALTARIXPersistencia_Combo_Fornecedor);
            this.Name = "CALTARIXFiltro_Fornecedor_Persistencia_Multi";
            this.Size = new System.Drawing.Size(399, 58);
            this.ResumeLayout(false);
        }
    }
}
