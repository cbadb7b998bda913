/*
 * A filter control that lets the user pick a movement type from a DevExpress combo box. The list
 * can hold predefined sentinel entries as well as rows read from the Moviment_Type table. A caller
 * first fills the list through Carregar or Carregar_Movimentos_Ordem_Producao, which build the SQL
 * and hand it to _Carregar. The caller then reads the choice either as an enum category
 * (CALTARIX_Opcao_Selecionada) or as a movement-type object (CALTARIX_Tipo_Movimento). Both of
 * these work by comparing the combo's text against the sentinel strings. The four permit flags are
 * read only while _Carregar runs, so they must be set before loading.
 */
namespace BriveVan.Consultas.Filtros
{
   using System;
   using System.Text;
   using System.Data;
   using System.Windows.Forms;

   public partial class uscFiltro_Tipo_Movimento_ComboBoxEdit : UserControl
   {
      /// <summary>
      /// Sentinel item texts. These exact strings are both added to the list and compared against
      /// the combo text to tell a predefined option from a real movement type.
      /// </summary>
      private const string myMovimentos_Todos = "<TODOS>";
      private const string myMovimentos_Venda = "<MOVIMENTOS DE VENDA>";
      private const string myMovimentos_Devolucao_Venda = "<MOVIMENTOS DE DEVOLUÇÃO DE VENDA>";
      private const string myMovimentos_Venda_e_Devolucao = "<MOVIMENTOS DE VENDA + DEVOLUÇÃO>";

      /// <summary>
      /// Per-option switches exposed through the CALTARIX_Permitir_* properties. Changing one after
      /// the list is loaded does not add or remove items already present.
      /// </summary>
      private bool myPermitir_Opcao_Todos = true;
      private bool myPermitir_Opcao_Movimentos_Venda = true;
      private bool myPermitir_Opcao_Movimentos_Devolucao_Venda = true;
      private bool myPermitir_Opcao_Movimentos_Venda_e_Devolucao = true;

      // Opções pré-definidas
      public enum eOpcao_Selecionada
      {
         Nao_Selecionado,
         Movimentos_Todos,
         Movimentos_Venda,
         Movimentos_Devolucao_Venda,
         Movimentos_Venda_e_Devolucao,
         Movimento_Específico
      }

      [System.ComponentModel.Browsable(false),
       System.ComponentModel.Description("Retorna o tipo de opção selecionada (pré-definidas ou um tipo específico).")]
      public eOpcao_Selecionada CALTARIX_Opcao_Selecionada
      {
         get
         {
            if (comboBoxEdit_Tipo_Movimento.SelectedIndex == -1)
               return eOpcao_Selecionada.Nao_Selecionado;
            else if (comboBoxEdit_Tipo_Movimento.Text == myMovimentos_Todos)
               return eOpcao_Selecionada.Movimentos_Todos;
            else if (comboBoxEdit_Tipo_Movimento.Text == myMovimentos_Venda)
               return eOpcao_Selecionada.Movimentos_Venda;
            else if (comboBoxEdit_Tipo_Movimento.Text == myMovimentos_Devolucao_Venda)
               return eOpcao_Selecionada.Movimentos_Devolucao_Venda;
            else if (comboBoxEdit_Tipo_Movimento.Text == myMovimentos_Venda_e_Devolucao)
               return eOpcao_Selecionada.Movimentos_Venda_e_Devolucao;
            else
               return eOpcao_Selecionada.Movimento_Específico;
         }
         set
         {
            if (myPermitir_Opcao_Todos && value==eOpcao_Selecionada.Movimentos_Todos)
               comboBoxEdit_Tipo_Movimento.Text = myMovimentos_Todos;
            else if (value == eOpcao_Selecionada.Movimentos_Venda)
               comboBoxEdit_Tipo_Movimento.Text = myMovimentos_Venda;
            else if (value == eOpcao_Selecionada.Movimentos_Devolucao_Venda)
               comboBoxEdit_Tipo_Movimento.Text = myMovimentos_Devolucao_Venda;
            else if (value == eOpcao_Selecionada.Movimentos_Venda_e_Devolucao)
               comboBoxEdit_Tipo_Movimento.Text = myMovimentos_Venda_e_Devolucao;
            else if (value == eOpcao_Selecionada.Nao_Selecionado)
               comboBoxEdit_Tipo_Movimento.SelectedIndex = -1;
         }
      }

      /// <summary>
      /// Exposes the inner editor directly, so callers can hook its events or read its items.
      /// </summary>
      [System.ComponentModel.Browsable(false),
       System.ComponentModel.Description("Controle ComboBoxEdit encapsulado neste componente.")]
      public DevExpress.XtraEditors.ComboBoxEdit CALTARIX_Controle_ComboBoxEdit
      {
         get
         {
            return this.comboBoxEdit_Tipo_Movimento;
         }
      }

      [System.ComponentModel.Browsable(true),
       System.ComponentModel.Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."),
       System.ComponentModel.Category("CALTARIX")]
      public bool CALTARIX_Permitir_Opcao_Todos
      {
         get
         {
            return myPermitir_Opcao_Todos;
         }
         set
         {
            myPermitir_Opcao_Todos = value;
         }
      }

      [System.ComponentModel.Browsable(true),
       System.ComponentModel.Description("Indica se o controle permitirá a opção <MOVIMENTOS DE VENDA> na seleção ou não."),
       System.ComponentModel.Category("CALTARIX")]
      public bool  CALTARIX_Permitir_Opcao_Movimentos_Venda
      {
         get
         {
            return myPermitir_Opcao_Movimentos_Venda;
         }
         set
         {
            myPermitir_Opcao_Movimentos_Venda = value;
         }
      }

       [System.ComponentModel.Browsable(true),
       System.ComponentModel.Description("Indica se o controle permitirá a opção <MOVIMENTOS DE DEVOLUÇÃO DE VENDA> na seleção ou não."),
       System.ComponentModel.Category("CALTARIX")]
      public bool CALTARIX_Permitir_Opcao_Movimentos_Devolucao_Venda
      {
         get
         {
            return myPermitir_Opcao_Movimentos_Devolucao_Venda;
         }
         set
         {
            myPermitir_Opcao_Movimentos_Devolucao_Venda = value;
         }
      }

      [System.ComponentModel.Browsable(true),
       System.ComponentModel.Description("Indica se o controle permitirá a opção <MOVIMENTOS DE VENDA + DEVOLUÇÃO> na seleção ou não."),
       System.ComponentModel.Category("CALTARIX")]
      public bool CALTARIX_Permitir_Opcao_Movimentos_Vendas_e_Devolucao_Venda
      {
         get
         {
            return myPermitir_Opcao_Movimentos_Venda_e_Devolucao;
         }
         set
         {
            myPermitir_Opcao_Movimentos_Venda_e_Devolucao = value;
         }
      }

      /// <summary>
      /// Getter returns null unless a specific type is selected, and also in design mode. Otherwise
      /// it builds the key as "01" plus the first four characters of the item text. For example,
      /// "ABCD - Descrição" gives Pkey "01ABCD". Setter: null clears the selection. Otherwise it
      /// clears the selection and rebuilds the same "01"+4-char key for every item, selecting the
      /// first match. If nothing matches, the combo stays at index -1.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public Objetos.clsTipo_Movimento CALTARIX_Tipo_Movimento
      {
         get
         {
            if (this.CALTARIX_Opcao_Selecionada != eOpcao_Selecionada.Movimento_Específico)            
               return null;
            
            if (!DesignMode)
            {
               Objetos.clsTipo_Movimento clsTipo_Movimento = new Objetos.clsTipo_Movimento(Util.Sessao.Sessao_Atual);
               clsTipo_Movimento.Pkey = String.Format("01{0}", comboBoxEdit_Tipo_Movimento.Text.Substring(0, 4));
               return clsTipo_Movimento;
            }
            else
               return null;
         }
         set
         {
            if (value == null)
            {
               this.CALTARIX_Opcao_Selecionada = eOpcao_Selecionada.Nao_Selecionado;
               return;
            }

            comboBoxEdit_Tipo_Movimento.SelectedIndex = -1;

            for (int i = 0; i < comboBoxEdit_Tipo_Movimento.Properties.Items.Count; i++)
            {
               if (String.Format("01{0}", comboBoxEdit_Tipo_Movimento.Properties.Items[i].ToString().Substring(0, 4)) == value.Pkey)
               {
                  comboBoxEdit_Tipo_Movimento.SelectedIndex = i;
                  break;
               }
            }
         }
      }

      public uscFiltro_Tipo_Movimento_ComboBoxEdit()
      {
         this.InitializeComponent();
      }

      private void uscFiltro_Tipo_Movimento_ComboBoxEdit_Load(object sender,
                                                              EventArgs e)
      {         
         // Shrinks the control to the combo's height, leaving the 75-pixel designer height unused.
         // The Resize hook below keeps this height on later resizes.
         this.Size = new System.Drawing.Size(this.Size.Width, comboBoxEdit_Tipo_Movimento.Size.Height);

         this.Resize += new System.EventHandler(this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Resize);
         // Events are wired here in Load rather than in the designer, so they are only attached
         // once the control is actually loaded.
         this.simpleButton_Procurar.Click += new EventHandler(simpleButton_Procurar_Click);

         this.Inicializar_Componentes();
      }

      private void simpleButton_Procurar_Click(object sender,
                                               EventArgs e)
      {
         // The search button only shows a warning; selection happens through the combo list alone.
         Util.Mensagem.Exibir_Aviso("Recurso não disponível.");
      }

      private void uscFiltro_Tipo_Movimento_ComboBoxEdit_Resize(object sender,
                                                                EventArgs e)
      {
         this.Size = new System.Drawing.Size(this.Size.Width, comboBoxEdit_Tipo_Movimento.Size.Height);
      }

      public void Carregar_Movimentos_Ordem_Producao(CALTARIX.ConexaoSqlClient objConexao, eOpcao_TM_ES eEntrada_Saida)
      {
         StringBuilder sSql = new StringBuilder();

         sSql.Append("SELECT moty_code, moty_desc FROM Moviment_Type WHERE moty_stat = 0 AND moty_producao = 1 ");
         if (eEntrada_Saida == eOpcao_TM_ES.Entrada)
            sSql.Append("AND moty_tipo = 'E' ");
         else if (eEntrada_Saida == eOpcao_TM_ES.Saida)
            sSql.Append("AND moty_tipo = 'S' ");

         sSql.Append("ORDER BY moty_desc");

         this._Carregar(objConexao, sSql, false, false, false);
      }

      /// <summary>
      /// Three-way filter choice: Sim and Nao add a condition, while Ambos leaves the column
      /// unfiltered.
      /// </summary>
      public enum eOpcao_TM
      {
         Ambos,
         Sim,
         Nao
      }
      public enum eOpcao_TM_ES
      {
         Ambos,
         Entrada,
         Saida
      }

      /// <summary>
      /// Builds the query for active movement types. eGerar_Nota Sim filters moty_gera_nota = 1 and
      /// Nao filters it to 0; both Sim and Ambos allow the three sale sentinels, while Nao
      /// suppresses them. The entry/exit filter works as in the production loader.
      /// </summary>
      public void Carregar(CALTARIX.ConexaoSqlClient objConexao, eOpcao_TM eGerar_Nota, eOpcao_TM_ES eEntrada_Saida)
      {
         bool bMovimentosVenda, bMovimentosDevolucao, bMovimentosDevolucaoVenda;
         StringBuilder sSql = new StringBuilder();

         sSql.Append("SELECT moty_code, moty_desc FROM Moviment_Type WHERE moty_stat = 0 ");

         if (eGerar_Nota == eOpcao_TM.Sim)
         {
            bMovimentosVenda = true;
            bMovimentosDevolucao = true;
            bMovimentosDevolucaoVenda = true;

            sSql.Append("AND moty_gera_nota = 1 ");
         }
         else if (eGerar_Nota == eOpcao_TM.Nao)
         {
            bMovimentosVenda = false;
            bMovimentosDevolucao = false;
            bMovimentosDevolucaoVenda = false;

            sSql.Append("AND moty_gera_nota = 0 ");
         }
         else
         {
            bMovimentosVenda = true;
            bMovimentosDevolucao = true;
            bMovimentosDevolucaoVenda =true; 

         }

         if (eEntrada_Saida == eOpcao_TM_ES.Entrada)
            sSql.Append("AND moty_tipo = 'E' ");
         else if (eEntrada_Saida == eOpcao_TM_ES.Saida)
            sSql.Append("AND moty_tipo = 'S' ");

         sSql.Append("ORDER BY moty_desc");

         this._Carregar(objConexao, sSql, bMovimentosVenda, bMovimentosDevolucao,
                        bMovimentosDevolucaoVenda);
      }

      private void _Carregar(CALTARIX.ConexaoSqlClient objConexao,              
                             StringBuilder sSql, bool bMovimentos_Venda, bool bMovimentos_Devolucao,
                             bool bMovimentos_Devolucao_Venda)
      {
         DataSet dsResultado = new DataSet();

         dsResultado = objConexao.Carregar_DataSet(sSql.ToString());

         this.comboBoxEdit_Tipo_Movimento.Properties.BeginUpdate();

         if (this.myPermitir_Opcao_Todos == true)
         {
            this.comboBoxEdit_Tipo_Movimento.Properties.Items.Add(myMovimentos_Todos);
            this.comboBoxEdit_Tipo_Movimento.SelectedIndex = 0;
         }

         // A sentinel appears only when both the caller's flag and the control's permit flag are
         // true. bMovimentos_Devolucao drives the return option and bMovimentos_Devolucao_Venda
         // drives the combined option.
         if(bMovimentos_Venda == true  && this.myPermitir_Opcao_Movimentos_Venda == true)
            this.comboBoxEdit_Tipo_Movimento.Properties.Items.Add(myMovimentos_Venda);

         if (bMovimentos_Devolucao == true && this.myPermitir_Opcao_Movimentos_Devolucao_Venda == true)
            this.comboBoxEdit_Tipo_Movimento.Properties.Items.Add(myMovimentos_Devolucao_Venda);

         if (bMovimentos_Devolucao_Venda == true && this.myPermitir_Opcao_Movimentos_Venda_e_Devolucao == true)
            this.comboBoxEdit_Tipo_Movimento.Properties.Items.Add(myMovimentos_Venda_e_Devolucao);

         foreach (DataRow linhas in dsResultado.Tables[0].Rows)
         {
            this.comboBoxEdit_Tipo_Movimento.Properties.Items.Add(String.Format("{0} - {1}", linhas["moty_code"].ToString(), linhas["moty_desc"].ToString()));
         }

         if (!myPermitir_Opcao_Todos && comboBoxEdit_Tipo_Movimento.Properties.Items.Count==1)
            this.comboBoxEdit_Tipo_Movimento.SelectedIndex = 0;

         this.comboBoxEdit_Tipo_Movimento.Properties.EndUpdate();
      }

      public void Limpar()
      {
         if (this.myPermitir_Opcao_Todos == true)
            this.comboBoxEdit_Tipo_Movimento.SelectedIndex = 0;
         else
            this.comboBoxEdit_Tipo_Movimento.SelectedIndex = -1;
      }

      private void Inicializar_Componentes()
      {
      }

   }
}
