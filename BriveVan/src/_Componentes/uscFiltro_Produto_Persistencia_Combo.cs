/*
 * Wraps a multi-select product combo and fills it with product keys when the combo raises its
 * search event. On Load it subscribes to that event, keeps the control's height matched to the
 * combo, and configures the simple-search component for the Product table limited to prod_type
 * '2'. An F3 request opens a product-search dialog and reloads each chosen product by primary key.
 * An ENTER request loads one product by the typed code. A product is added only if it is active or
 * CALTARIX_Permitir_Inativos is true, and the selection is exposed as a key list, a count and an
 * SQL IN string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX.Winforms.Componentes;

namespace BriveVan._Componentes
{
    public partial class uscFiltro_Produto_Persistencia_Combo : UserControl
    {
        /// <summary>
        /// Exposes the inner combo itself, so callers can use combo members that this control does
        /// not wrap.
        /// </summary>
        public CALTARIXPersistencia_Combo Controle_Persistencia_Combo => evranoPersistencia_Combo_Produto;
        [Browsable( false ) ]
        public List <string> Produtos => evranoPersistencia_Combo_Produto.CALTARIX_Chaves;
        /// <summary>
        /// Wraps each key in single quotes and doubles any quote inside it. For example, keys 12
        /// and O'X give '12','O''X'. With no keys the result is an empty string, so the caller must
        /// decide how to handle an empty selection.
        /// </summary>
        [Browsable( false ) ]
        public string Produtos_SQL_IN
        {
            get
            {
                if( evranoPersistencia_Combo_Produto.CALTARIX_Chaves.Count == 0 ) return string.Empty;

                string sRetorno = string.Empty;

                for( int i = 0; i < evranoPersistencia_Combo_Produto.CALTARIX_Chaves.Count; i++ )
                {
                    sRetorno += "'" + evranoPersistencia_Combo_Produto.CALTARIX_Chaves [ i ].ToString().Replace( "'", "''" ) + "'";

                    // Adds a comma after every key except the last, so the list has no trailing
                    // separator.
                    if( i < evranoPersistencia_Combo_Produto.CALTARIX_Chaves.Count - 1 ) sRetorno += ",";
                }

                return sRetorno;
            }
        }
        [Browsable( false ) ]
        public int Count => evranoPersistencia_Combo_Produto.CALTARIX_Count;
        /// <summary>
        /// Shown in the designer; the search handler reads it on every request to decide whether
        /// inactive products are accepted.
        /// </summary>
        [Browsable(true)]
        public Boolean CALTARIX_Permitir_Inativos { get; set; } = false;
        public uscFiltro_Produto_Persistencia_Combo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The search and resize handlers are attached here, on Load, rather than in the
        /// constructor.
        /// </summary>
        private void uscFiltro_Produto_Persistencia_Combo_Load( object sender, EventArgs e )
        {
            evranoPersistencia_Combo_Produto.CALTARIX_Procurar += EvranoPersistencia_Combo_Produto_Procurar;
            Resize += uscFiltro_Produto_Persistencia_Combo_Resize;

            Inicializar_Componentes();
        }

        /// <summary>
        /// The designer sizes the control at 58 pixels high while the docked combo is 43; this
        /// shrinks the control to the combo's height on every resize.
        /// </summary>
        private void uscFiltro_Produto_Persistencia_Combo_Resize( object sender, EventArgs e )
        {
            Height = evranoPersistencia_Combo_Produto.Height;
        }

        private void EvranoPersistencia_Combo_Produto_Procurar( object sender, CALTARIXPesistencia_Combo_ProcurarEventArgs e )
        {
            // Each search opens its own connection, which is closed at the end of the handler.
            CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient( Util.Logon.String_Conexao );

            List <Objetos.clsProduto> oProdutos = new List <Objetos.clsProduto>();

            if( e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3 )
            {
                // If the dialog returns false, nothing is added to e.Chaves.
                if( Util.Formularios.Exibir_Buscar_Produto( out oProdutos, true ) )
                {
                    // Paired with Util.Trabalho.Descansar at the end of the handler.
                    Util.Trabalho.Iniciar(true);

                    foreach( Objetos.clsProduto oProduto in oProdutos )
                    {
                        // Each selected product is reloaded by primary key, so Ativo, Codigo and
                        // Descricao come from a fresh load rather than from the dialog's objects.
                        Objetos.clsProduto oProd = new Objetos.clsProduto( null, Conexao );

                        oProd.Pkey = oProduto.Pkey;

                        try
                        {
                            if( oProd.Carregar_Para_Persistencia( Objetos.ClasseBase.eCarregar_Persistencia_Por.Chave_Primaria ) )
                            {
                                // Inactive products are dropped silently unless
                                // CALTARIX_Permitir_Inativos is set; the dialog result may therefore
                                // add fewer keys than the user picked.
                                if( oProd.Ativo || CALTARIX_Permitir_Inativos )
                                {
                                    e.Chaves.Add( new CALTARIXPesistencia_Combo_Chaves
                                                  {
                                                      Chave_Primaria = oProd.Pkey,
                                                      Codigo = oProd.Codigo,
                                                      Descricao = oProd.Descricao
                                                  } );
                                }
                            }
                        }
                        catch
                        {
                            throw;
                        }
                    }
                }
            }
            else if( e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER )
            {
                // A blank or whitespace-only code adds nothing and leaves the handler at once.
                if (string.IsNullOrWhiteSpace(e.Codigo_Digitado)) return;

                Util.Trabalho.Iniciar(true);

                Objetos.clsProduto oProd = new Objetos.clsProduto( null, Conexao );

                oProd.Codigo = e.Codigo_Digitado;

                try
                {
                    if( oProd.Carregar_Para_Persistencia( Objetos.ClasseBase.eCarregar_Persistencia_Por.Codigo ) )
                    {
                        if( oProd.Ativo || CALTARIX_Permitir_Inativos )
                        {
                            // Stores the code exactly as typed rather than the loaded product's
                            // Codigo.
                            e.Chaves.Add( new CALTARIXPesistencia_Combo_Chaves
                                          {
                                              Chave_Primaria = oProd.Pkey,
                                              Codigo = e.Codigo_Digitado,
                                              Descricao = oProd.Descricao
                                          } );
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }

            // Reached after either branch, and also for any other request origin, which adds
            // nothing.
            Conexao.Fechar();

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Repeats the search settings already made in the designer, then adds the barcode,
        /// description and unit columns with their headings.
        /// </summary>
        private void Inicializar_Componentes()
        {
            Height = evranoPersistencia_Combo_Produto.Height;

            evranoBuscaSimples_Produto.CALTARIX_Tabela = "Product";
            evranoBuscaSimples_Produto.CALTARIX_Campo_Chave = "prod_pkey";
            evranoBuscaSimples_Produto.CALTARIX_Campo_Filtrado = "prod_desc";
            evranoBuscaSimples_Produto.CALTARIX_Campo_Ordenacao = "prod_desc";
            evranoBuscaSimples_Produto.CALTARIX_Complemento_WHERE = "prod_type = '2'";

            evranoBuscaSimples_Produto.Adicionar_Coluna( "prod_bar__code", "Código" );
            evranoBuscaSimples_Produto.Adicionar_Coluna( "prod_desc", "Produto" );
            evranoBuscaSimples_Produto.Adicionar_Coluna( "prod_unit", "UN" );
        }

        /// <summary>
        /// Delegates to the combo, which holds the selected keys that Produtos and Count read.
        /// </summary>
        public void Limpar()
        {
            evranoPersistencia_Combo_Produto.Limpar();
        }
        
        public void Adicionar_Valor( string sChave_Primaria, string sCodigo, string sDescricao )
        {
            evranoPersistencia_Combo_Produto.Adicionar_Valor( sChave_Primaria, sCodigo, sDescricao );
        }
    }
}
