using System;
using static CALTARIX.Winforms.Util;

namespace BriveVan.Consultas.Filtros
{
   partial class uscFiltro_Usuario_Persistencia_Simples
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.evranoPesistencia_Simples_Usuario = new CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples();
         this.evranoBuscaSimples_Usuario = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples(this.components);
         this.SuspendLayout();
         // 
         // evranoPesistencia_Simples_Usuario
         // 
         this.evranoPesistencia_Simples_Usuario.CALTARIX_Auto_Tab = true;
         this.evranoPesistencia_Simples_Usuario.CALTARIX_Chave_Primaria = "";
         this.evranoPesistencia_Simples_Usuario.CALTARIX_Codigo = "";
         this.evranoPesistencia_Simples_Usuario.CALTARIX_Codigo_MaxLength = 5;
         this.evranoPesistencia_Simples_Usuario.CALTARIX_Codigo_Size = 7;
         this.evranoPesistencia_Simples_Usuario.CALTARIX_Completar_Zeros = true;
         this.evranoPesistencia_Simples_Usuario.CALTARIX_Descricao = "";
         this.evranoPesistencia_Simples_Usuario.Dock = System.Windows.Forms.DockStyle.Fill;
         this.evranoPesistencia_Simples_Usuario.Location = new System.Drawing.Point(0, 0);
         this.evranoPesistencia_Simples_Usuario.Name = "evranoPesistencia_Simples_Usuario";
         this.evranoPesistencia_Simples_Usuario.CALTARIX_ReadOnly = false;
         this.evranoPesistencia_Simples_Usuario.Size = new System.Drawing.Size(558, 20);
         this.evranoPesistencia_Simples_Usuario.TabIndex = 0;
         // 
         // evranoBuscaSimples_Usuario
         // 
         this.evranoBuscaSimples_Usuario.CALTARIX_Campo_Chave = "cuse_pkey";
         this.evranoBuscaSimples_Usuario.CALTARIX_Campo_Filtrado = "cuse_desc";
         this.evranoBuscaSimples_Usuario.CALTARIX_Campo_Ordenacao = "cuse_desc";
         this.evranoBuscaSimples_Usuario.CALTARIX_Complemento_WHERE = "cuse_stat = 0";
         this.evranoBuscaSimples_Usuario.CALTARIX_Tabela = "CALTARIX_User";
         this.evranoBuscaSimples_Usuario.CALTARIX_Tipo_BestFit = CALTARIX.Winforms.Util.eTipo_BestFit.BestFit_Todos_Campos;
         this.evranoBuscaSimples_Usuario.CALTARIX_Titulo_Cadastro = "Usuários";
         // 
         // uscFiltro_Usuario_Persistencia_Simples
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.evranoPesistencia_Simples_Usuario);
         this.Name = "uscFiltro_Usuario_Persistencia_Simples";
         this.Size = new System.Drawing.Size(558, 20);
         this.Load += new System.EventHandler(this.uscFiltro_Fornecedor_Persistencia_Simples_Load);
         this.ResumeLayout(false);

      }
      private CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples evranoPesistencia_Simples_Usuario;
      private CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples evranoBuscaSimples_Usuario;
      #endregion
   }
}
