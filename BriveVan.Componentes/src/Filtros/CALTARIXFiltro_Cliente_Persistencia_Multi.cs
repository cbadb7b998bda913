/*
 * A user control that lets the user pick several clients through a multi-value persistence combo
 * and exposes the chosen keys to the form that hosts it. The constructor builds the combo and a
 * forms helper, hooks the combo's search event and keeps the control's height locked to the
 * combo's height. When the combo asks for values, the handler fills the event's key list either
 * from a client search dialog (F3) or by loading one client by the typed code (ENTER). The
 * selected keys, their count and a SQL IN string are read straight from the combo, and clearing
 * and adding values also pass straight through.
 */
namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_Cliente_Persistencia_Multi : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Created in InitializeComponent inside the components container, so it is disposed with
        /// that container; used only to show the client search dialog.
        /// </summary>
        CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;

        private CALTARIXPersistencia.CALTARIXPersistencia_Multi CALTARIXPersistencia_Combo_Cliente;

        public BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPersistencia_Multi CALTARIX_Controle_CALTARIXPersistencia_Multi
        {
            get { return CALTARIXPersistencia_Combo_Cliente; }
        }

        /// <summary>
        /// Hidden from the designer's property grid because the list only has meaning at run time.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Collections.Generic.List<string> CALTARIX_Clientes
        {
            get { return CALTARIXPersistencia_Combo_Cliente.CALTARIX_Chaves; }
        }

        /// <summary>
        /// Returns the combo's keys already formatted by the combo for use in a SQL IN clause.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string CALTARIX_Clientes_SQL_IN
        {
            get { return CALTARIXPersistencia_Combo_Cliente.CALTARIX_Chaves_SQL_IN_Com_Aspa; }
        }
        
        [System.ComponentModel.Browsable(false)]
        public int CALTARIX_Count
        {
            get { return CALTARIXPersistencia_Combo_Cliente.CALTARIX_Count; }
        }

        [System.ComponentModel.Browsable(true)]
        public CALTARIXFiltro_Cliente_Persistencia_Multi()
            : base()
        {
            // InitializeComponent must run first: it creates the combo that the next two steps
            // read and subscribe to, which would otherwise be null.
            InitializeComponent();
            Inicializar_Componentes();

            CALTARIXPersistencia_Combo_Cliente.CALTARIX_Procurar += CALTARIXPersistencia_Combo_Cliente_CALTARIX_Procurar;

            // Resetting Height on every resize keeps the width free but pins the height to the
            // combo's height.
            Resize += (s, _e) => { this.Height = CALTARIXPersistencia_Combo_Cliente.Height; };
        }

        private void CALTARIXPersistencia_Combo_Cliente_CALTARIX_Procurar(object sender, CALTARIXPesistencia_Multi_ProcurarEventArgs e)
        {
            // F3 opens the search dialog, and nothing is added unless it returns true; each client
            // picked becomes one key holding its ID, Codigo and Fantasia.
            if (e.Origem_Solicitacao == CALTARIXPesistencia_Multi_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                System.Collections.Generic.List<BriveVan.Objetos.clsCliente> ObjClientes = new System.Collections.Generic.List<Objetos.clsCliente>();

                if (caltarixFormularios.CALTARIX_Exibir_Buscar_Cliente(out ObjClientes))
                {
                    foreach (BriveVan.Objetos.clsCliente ObjCliente in ObjClientes)
                    {
                        e.Chaves.Add(new CALTARIXPesistencia_Multi_Chaves()
                        {
                            Chave_Primaria = ObjCliente.ID,
                            Codigo = ObjCliente.Codigo,
                            Descricao = ObjCliente.Fantasia
                        });
                    }
                }
            }
            else if (e.Origem_Solicitacao == CALTARIXPesistencia_Multi_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                // ENTER looks up the single client whose code was typed, using a connection built
                // from the global logon string.
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                BriveVan.Objetos.clsCliente ObjCliente = new Objetos.clsCliente(null, objConexao);
                ObjCliente.Codigo = e.Codigo_Digitado;

                // The lookup is by code; when it returns false no key is added, so the handler
                // leaves e.Chaves unchanged.
                if (ObjCliente.Carregar_Para_Persistencia(BriveVan.Objetos.ClasseBase.eCarregar_Persistencia_Por.Codigo))
                {

                    e.Chaves.Add(new CALTARIXPesistencia_Multi_Chaves()
                    {
                        Chave_Primaria = ObjCliente.ID,
                        Codigo = ObjCliente.Codigo,
                        Descricao = ObjCliente.Fantasia
                    });
                }

                // The connection is closed after the lookup whether or not a client was found.
                objConexao.Fechar();
            }
        }

        private void Inicializar_Componentes()
        {
            // The designer size of 58 is replaced here by the combo's height.
            this.Height = CALTARIXPersistencia_Combo_Cliente.Height;
        }

        public void CALTARIX_Limpar()
        {
            CALTARIXPersistencia_Combo_Cliente.CALTARIX_Limpar();
        }

        public void CALTARIX_Adicionar_Valor(string sChave_Primaria, string sCodigo, string sDescricao)
        {
            CALTARIXPersistencia_Combo_Cliente.CALTARIX_Adicionar_Valor(sChave_Primaria, sCodigo, sDescricao);
        }

        private System.ComponentModel.IContainer components = null;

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
            components = new System.ComponentModel.Container();
            CALTARIXPersistencia_Combo_Cliente = new BriveVan.Componentes.CALTARIXPersistencia.CALTARIXPersistencia_Multi();
            caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(components);
            SuspendLayout();
            // 
            // CALTARIXPersistencia_Combo_Cliente
            // 
            CALTARIXPersistencia_Combo_Cliente.CALTARIX_Codigo_MaxLength = 6;
            CALTARIXPersistencia_Combo_Cliente.CALTARIX_Codigo_Size = 8;
            CALTARIXPersistencia_Combo_Cliente.Dock = System.Windows.Forms.DockStyle.Top;
            CALTARIXPersistencia_Combo_Cliente.Location = new System.Drawing.Point(0, 0);
            CALTARIXPersistencia_Combo_Cliente.Name = "CALTARIXPersistencia_Combo_Cliente";
            CALTARIXPersistencia_Combo_Cliente.Size = new System.Drawing.Size(399, 43);
            CALTARIXPersistencia_Combo_Cliente.TabIndex = 0;
            // 
            // CALTARIXFiltro_Cliente_Persistencia_Multi
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(CALTARIXPersistencia_Combo_Cliente);
            Name = "CALTARIXFiltro_Cliente_Persistencia_Multi";
            Size = new System.Drawing.Size(399, 58);
            ResumeLayout(false);
        }
    }
}
