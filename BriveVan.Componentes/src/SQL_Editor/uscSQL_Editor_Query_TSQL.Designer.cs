using FastColoredTextBoxNS;

namespace BriveVan.Componentes.SQL_Editor
{
    partial class uscSQL_Editor_Query_TSQL
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscSQL_Editor_Query_TSQL));
            this.fctbSQL = new FastColoredTextBoxNS.FastColoredTextBox();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.documentMap1 = new FastColoredTextBoxNS.DocumentMap();
            ((System.ComponentModel.ISupportInitialize)(this.fctbSQL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fctbSQL
            // 
            this.fctbSQL.AutoCompleteBracketsList = new char[] {
        '(',
        ')',
        '{',
        '}',
        '[',
        ']',
        '\"',
        '\"',
        '\'',
        '\''};
            this.fctbSQL.AutoIndentCharsPatterns = "^\\s*[\\w\\.]+(\\s\\w+)?\\s*(?<range>=)\\s*(?<range>[^;=]+);\r\n^\\s*(case|default)\\s*[^:]*(?" +
    "<range>:)\\s*(?<range>[^;]+);";
            this.fctbSQL.AutoIndentExistingLines = false;
            this.fctbSQL.AutoScrollMinSize = new System.Drawing.Size(32, 15);
            this.fctbSQL.BackBrush = null;
            this.fctbSQL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fctbSQL.CharHeight = 15;
            this.fctbSQL.CharWidth = 7;
            this.fctbSQL.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.fctbSQL.DefaultMarkerSize = 8;
            this.fctbSQL.DelayedEventsInterval = 200;
            this.fctbSQL.DelayedTextChangedInterval = 500;
            this.fctbSQL.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.fctbSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fctbSQL.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.fctbSQL.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.fctbSQL.IsReplaceMode = false;
            this.fctbSQL.Location = new System.Drawing.Point(0, 0);
            this.fctbSQL.Name = "fctbSQL";
            this.fctbSQL.Paddings = new System.Windows.Forms.Padding(0);
            this.fctbSQL.PreferredLineWidth = 80;
            this.fctbSQL.ReservedCountOfLineNumberChars = 2;
            this.fctbSQL.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.fctbSQL.ServiceColors = ((FastColoredTextBoxNS.ServiceColors)(resources.GetObject("fctbSQL.ServiceColors")));
            this.fctbSQL.Size = new System.Drawing.Size(420, 418);
            this.fctbSQL.TabIndex = 4;
            this.fctbSQL.Zoom = 100;
            // 
            // groupControl1
            // 
            this.groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl1.Controls.Add(this.documentMap1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupControl1.Location = new System.Drawing.Point(420, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(200, 418);
            this.groupControl1.TabIndex = 6;
            // 
            // documentMap1
            // 
            this.documentMap1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentMap1.ForeColor = System.Drawing.Color.Maroon;
            this.documentMap1.Location = new System.Drawing.Point(2, 2);
            this.documentMap1.Name = "documentMap1";
            this.documentMap1.Size = new System.Drawing.Size(196, 414);
            this.documentMap1.TabIndex = 6;
            this.documentMap1.Target = this.fctbSQL;
            this.documentMap1.Text = "documentMap1";
            // 
            // uscSQL_Editor_Query_TSQL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fctbSQL);
            this.Controls.Add(this.groupControl1);
            this.Name = "uscSQL_Editor_Query_TSQL";
            this.Size = new System.Drawing.Size(620, 418);
            ((System.ComponentModel.ISupportInitialize)(this.fctbSQL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private FastColoredTextBoxNS.FastColoredTextBox fctbSQL;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private FastColoredTextBoxNS.DocumentMap documentMap1;
    }
}
