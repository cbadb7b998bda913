/*
 * Builds a CNAB 240 remittance from receivables loaded by key and a bank account, then writes the
 * text to a fixed path when the button is clicked. It also disposes the form's designer
 * components.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Objetos.CNAB.SOFISA.C240;

namespace BriveVan
{
    public partial class Form2 : Form
    {
        private void simpleButton82_Click(object sender, EventArgs e)
        {
            try
            {
                ConexaoSqlClient Conn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                List<clsTitulo_Receber> titulos = new List<clsTitulo_Receber>();
                clsTitulo_Receber titulo = new clsTitulo_Receber(null, Conn);

                titulo = new clsTitulo_Receber(null, Conn);
                string[] teste =
                {
                 "00WED2025000192"
                };

                // Each pass loads one receivable by key, adds it to the shared list, and builds
                // the remittance from the whole list.
                for (int i = 0; i < teste.Length; i++)
                {
                    titulo = new clsTitulo_Receber(null, Conn);
                    titulo.Pkey = teste[i].ToString();
                    titulo.Carregar();

                    titulos.Add(titulo);

                    clsConta_Bancaria conta = new clsConta_Bancaria(null, Conn);
                    conta.Pkey = "016379423-5";
                    conta.Carregar();

                    // The name joins the account's CNAB folder and prefix with today's date as
                    // month, day and four-digit year, plus a .CED extension.
                    string Arquivo_CNAB = conta.Caminho_CNAB + conta.Prefixo_CNAB + DateTime.Now.ToString("MMddyyyy") + ".CED";

                    clsCnab_Sofisa_240 cnab = new clsCnab_Sofisa_240();
                    string a = cnab.Montar_Arquivo_Remessa(Conn, @"T:\Office-365\OneDrive\Clientes\Alrera\Sofisa\Remessa\teste.txt", titulos, conta);

                    // Replaces any existing file at this path.
                    System.IO.File.WriteAllText(@"T:\Office-365\OneDrive\Clientes\Alrera\Sofisa\Remessa\teste.txt", a);
                }
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        private void simpleButton85_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
