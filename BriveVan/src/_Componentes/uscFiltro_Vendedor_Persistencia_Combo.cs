/*
 * Wraps a CALTARIXPersistencia_Combo as a seller filter, backed by a CALTARIXBuscaSimples lookup
 * over the Seller table. It exposes the selected keys, quoted SQL IN text and count. On Load it
 * attaches the search and Resize handlers, then configures the lookup's table, key, filter and two
 * columns. Both F3 and ENTER set a seller ID. The handler then loads that seller once, over one
 * connection shared by both paths.
 */
using CALTARIX.Winforms.Componentes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan._Componentes
{

    public partial class uscFiltro_Vendedor_Persistencia_Combo : UserControl
    {

        /// <summary>
        /// Returns the inner combo for members this control does not pass through.
        /// </summary>
        public CALTARIXPersistencia_Combo CALTARIX_Controle_Persistencia_Combo
        {
            get
            {
                return evranoPersistencia_Combo_Vendedor;
            }
        }

        /// <summary>
        /// Hidden from the designer; each getter reads the combo live.
        /// </summary>
        [Browsable(false)]
        public List<string> Vendedores
        {
            get
            {
                return evranoPersistencia_Combo_Vendedor.CALTARIX_Chaves;
            }
        }

        [Browsable(false)]
        public string Vendedor_SQL_IN
        {
            get
            {
                return evranoPersistencia_Combo_Vendedor.CALTARIX_Chaves_SQL_IN_Com_Aspa;
            }
        }

        [Browsable(true)]
        public bool CALTARIX_Permitir_Inativos { get; set; } = false;

        [Browsable(false)]
        public int CALTARIX_Count
        {
            get
            {
                return evranoPersistencia_Combo_Vendedor.CALTARIX_Count;
            }
        }

        public uscFiltro_Vendedor_Persistencia_Combo()
        {
            InitializeComponent();
        }

        private void uscFiltro_Equipamento_Persistencia_Combo_Load(object sender, EventArgs e)
        {
            evranoPersistencia_Combo_Vendedor.CALTARIX_Procurar += EvranoPersistencia_Combo_Equipamento_Procurar;
            this.Resize += uscFiltro_Equipamento_Persistencia_Combo_Resize;
            Inicializar_Componentes();
        }

        void uscFiltro_Equipamento_Persistencia_Combo_Resize(object sender, EventArgs e)
        {
            this.Height = evranoPersistencia_Combo_Vendedor.Height;
        }

        /// <summary>
        /// The connection and seller object are created before the branch so that the F3 and ENTER
        /// paths both end in the same load below.
        /// </summary>
        void EvranoPersistencia_Combo_Equipamento_Procurar(object sender, CALTARIXPesistencia_Combo_ProcurarEventArgs e)
        {
            CALTARIX.ConexaoSqlClient Con_Local = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            BriveVan.Objetos.clsVendedor objVendedor = new BriveVan.Objetos.clsVendedor(null, Con_Local);

            if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                // The lookup runs its query on Con_Local; when it returns true, only the first
                // located key is used.
                if (caltarixBuscaSimples_Vendedor.Buscar(Con_Local))
                {
                    objVendedor.ID = caltarixBuscaSimples_Vendedor.CALTARIX_Chaves_Localizadas[0];
                }
            }
            else if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {                
                // Builds the key from the literal 01 plus the typed code left-padded to four
                // digits, e.g. 42 becomes 010042; codes longer than four digits are not padded.
                objVendedor.ID = $"{"01"}{e.Codigo_Digitado.PadLeft(4, '0')}";
            }

            // Loading is skipped when neither branch set an ID.
            if (objVendedor.ID != string.Empty)
            {
                try
                {
                    // An entry is added only if Carregar succeeds, with Fantasia as the
                    // description.
                    if (objVendedor.Carregar())
                    {
                        e.Chaves.Add(new CALTARIXPesistencia_Combo_Chaves() { Chave_Primaria = objVendedor.ID, Codigo = objVendedor.Codigo, Descricao = objVendedor.Fantasia });
                    }
                }
                catch { throw; }
            }

            // Closes the connection shared by both branches.
            Con_Local.Fechar();
        }

        /// <summary>
        /// Sets the lookup's table, key, filter, order and WHERE again at runtime, with the same
        /// values the designer uses, then adds its Código and Vendedor columns.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.Height = evranoPersistencia_Combo_Vendedor.Height;

            caltarixBuscaSimples_Vendedor.CALTARIX_Tabela = "Seller";
            caltarixBuscaSimples_Vendedor.CALTARIX_Campo_Chave = "sell_pkey";
            caltarixBuscaSimples_Vendedor.CALTARIX_Campo_Filtrado = "sell_alia";
            caltarixBuscaSimples_Vendedor.CALTARIX_Campo_Ordenacao = "sell_alia";
            caltarixBuscaSimples_Vendedor.CALTARIX_Complemento_WHERE = "sell_inativo = 0";

            caltarixBuscaSimples_Vendedor.Adicionar_Coluna("sell_pkey", "Código");
            caltarixBuscaSimples_Vendedor.Adicionar_Coluna("sell_alia", "Vendedor");
        }


        /// <summary>
        /// Clears the combo's entries.
        /// </summary>
        public void Limpar()
        {
            evranoPersistencia_Combo_Vendedor.Limpar();
        }

        /// <summary>
        /// Adds an entry directly to the combo, without running the search handler.
        /// </summary>
        public void Adicionar_Valor(string sChave_Primaria, string sCodigo, string sDescricao)
        {
            evranoPersistencia_Combo_Vendedor.Adicionar_Valor(sChave_Primaria, sCodigo, sDescricao);
        }

    }
}
