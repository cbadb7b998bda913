/*
 * Shows the given Tabela_Disponivel items in the grid, each wrapped in a Linha and sorted by table
 * name, and returns the user's picks. A double click on a data cell or the Enter key picks one
 * row. Selecionar takes the selected rows and falls back to the focused row. All three paths end
 * in Concluir, which unwraps the picks, sorts them, stores them in Escolhidas, sets DialogResult
 * to OK and closes. Only Concluir replaces Escolhidas, so until it runs the list stays empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using static BriveVan.Componentes.Extensoes.ExtXtraForm;
using static BriveVan.Negocios.Alreraismo.Alreraismo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace ValroZa.Alreraismo
{
    /// <summary>
    /// Lista de tabelas existentes no destino para o cliente escolher quais acrescentar ao cadastro.
    /// </summary>
    public partial class frmAlreraismo_Tabela_Escolher : XtraForm
    {
        /// <summary>
        /// Tabelas escolhidas para acrescentar.
        /// </summary>
        internal List<Tabela_Disponivel> Escolhidas { get; private set; } = new List<Tabela_Disponivel>( );

        /// <summary>
        /// Construtor para designer.
        /// </summary>
        public frmAlreraismo_Tabela_Escolher( )
        {
            InitializeComponent( );
        }

        /// <summary>
        /// Construtor com as tabelas que podem ser acrescentadas.
        /// </summary>
        internal frmAlreraismo_Tabela_Escolher( List<Tabela_Disponivel> listDisponiveis ) : this( )
        {
            GridView_Atributos atrib = new GridView_Atributos( )
                                      {
                                       Editavel                   = DefaultBoolean.True,
                                       Quebrar_Linha_Header       = DefaultBoolean.True,
                                       Quebrar_Linha_Row          = false,
                                       Exibir_Auto_Filtro         = DefaultBoolean.True,
                                       Exibir_Indicador_Registro  = DefaultBoolean.True,
                                       Exibir_Linhas_Horizontais  = DefaultBoolean.False,
                                       Exibir_Linhas_Verticais    = DefaultBoolean.True,
                                       Exibir_Linhas_Zebradas     = DefaultBoolean.True,
                                       Exibir_Rodape              = DefaultBoolean.True,
                                       Exibir_Painel_Agrupamento  = DefaultBoolean.True,
                                       Exibir_Checkbox_Selecao    = true,
                                       Exibir_Foco_Na_Selecao     = true,
                                       Exibir_Painel_Busca        = true,
                                       Permitir_Filtrar_Coluna    = true
                                      };
            ExtGridView.CALTARIX_Ajustar_UI( gridView_Tabelas, atrib );

            // Sorting happens once here, on Tabela with the default string comparer. A null
            // listDisponiveis makes OrderBy throw, so the constructor needs a list, even an empty
            // one.
            gridControl_Tabelas.DataSource = listDisponiveis
                                            .OrderBy( t => t.Tabela )
                                            .Select ( t => new Linha( ) { Origem = t } )
                                            .ToList ( );

            gridView_Tabelas.DoubleClick += ( s, e ) =>
                                            {
                                             // Control.MousePosition is in screen coordinates and
                                             // CalcHitInfo expects grid client coordinates, so the
                                             // point is converted first.
                                             GridHitInfo hit = gridView_Tabelas.CalcHitInfo( gridControl_Tabelas.PointToClient( Control.MousePosition ) );
                                             // Double clicks on headers, the find panel or empty
                                             // space fall out here.
                                             if ( !hit.InRowCell            ) return;
                                             // Only a hit on one of the four declared columns
                                             // counts; a hit on any other column returns without
                                             // picking.
                                             if ( hit.Column != gridColumn_Tabelas_Tabela          &&
                                                  hit.Column != gridColumn_Tabelas_Chave_Primaria  &&
                                                  hit.Column != gridColumn_Tabelas_Ordem           &&
                                                  hit.Column != gridColumn_Tabelas_Situacao         ) return;
                                             // Handles that map to no Linha, such as a group row,
                                             // give no match and are ignored.
                                             if ( !(gridView_Tabelas.GetRow( hit.RowHandle ) is Linha linha) ) return;

                                             Concluir( new List<Linha>( ) { linha } );
                                            };

            gridView_Tabelas.KeyDown += ( s, e ) =>
                                        {
                                         if ( e.KeyCode != Keys.Return ) return;
                                         // Enter is marked handled before the focus check, so it
                                         // is consumed even when no row is focused.
                                         e.Handled = true;

                                         if ( !(gridView_Tabelas.GetFocusedRow( ) is Linha linhaFoco) ) return;
                                         Concluir( new List<Linha>( ) { linhaFoco } );
                                        };

            Shown += ( s, e ) =>
                     {
                      // BeginInvoke queues the call, so the find panel opens after the Shown
                      // handler has returned and the form is on screen.
                      BeginInvoke( new Action( ( ) => gridView_Tabelas.ShowFindPanel( ) ) );
                     };

            // Selecionar is passed as a delegate, so it runs only when this helper invokes it.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16( eTP_Conf.Selecionar, Selecionar, true );
        }

        /// <summary>
        /// Pega as linhas marcadas (ou a focada) e acrescenta ao cadastro.
        /// </summary>
        private void Selecionar( )
        {
            // Negative handles are dropped before GetRow, and the null filter drops rows that are
            // not Linha. For example, selected handles {-1, 0, 3} become the rows at 0 and 3.
            List<Linha> listEscolhidas = gridView_Tabelas.GetSelectedRows( )
                                                   .Where ( x => x >= 0 )
                                                   .Select( x => gridView_Tabelas.GetRow( x ) as Linha )
                                                   .Where ( x => x != null )
                                                   .ToList( );

            // With nothing marked, the focused row stands in as a single pick.
            if ( listEscolhidas.Count == 0 )
            {
                Linha linhaFoco = gridView_Tabelas.GetFocusedRow( ) as Linha;

                if ( linhaFoco != null ) listEscolhidas.Add( linhaFoco );
            }

            // The list can still be empty here, for example when the grid has no rows and nothing
            // is focused.
            if ( listEscolhidas.Count == 0 )
            {
                Util.Mensagem.Exibir_Aviso( "Nenhuma tabela escolhida.\n\nMarque as tabelas na grade ou dê duplo clique numa delas.", this );
                return;
            }

            Concluir( listEscolhidas );
        }

        /// <summary>
        /// Devolve para quem abriu e fecha.
        /// </summary>
        private void Concluir( List<Linha> listEscolhidas )
        {
            // The order in which rows were picked does not matter. For example, picks B (Ordem 2),
            // Z (Ordem 1) and A (Ordem 2) come back as Z, A, B.
            Escolhidas = listEscolhidas
                        .Select ( x => x.Origem )
                        .OrderBy( x => x.Ordem  )
                        .ThenBy ( x => x.Tabela )
                        .ToList ( );

            DialogResult = DialogResult.OK;

            Close( );
        }

        /// <summary>
        /// Linha exibida na grade.
        /// </summary>
        internal class Linha
        {
            /// <summary>
            /// Origem must be set before the row is shown, because every display property below
            /// reads through it.
            /// </summary>
            public Tabela_Disponivel Origem  { get; set; }

            public string Tabela         => Origem.Tabela;

            public string Chave_Primaria => Origem.Chave_Primaria;

            public int    Ordem          => Origem.Ordem;

            public string Situacao
            {
                get
                {
                    // This check comes first, so a table that is already defined shows this note
                    // even if its key is also automatic.
                    if ( Origem.Ja_Definida ) return "Já está em outro destino: ordem e chave valem para os dois";

                    if ( Origem.Chave_Automatica && string.IsNullOrWhiteSpace( Origem.Chave ) ) return "Chave primária automática: informe a chave natural";

                    // An empty string means no note, and the Observação cell shows blank.
                    return string.Empty;
                }
            }
        }
    }
}
