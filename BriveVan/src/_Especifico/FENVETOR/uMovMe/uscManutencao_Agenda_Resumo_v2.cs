/*
 * Shows one day's schedule in three period grids (morning, afternoon, night) and lets the user
 * change how many drivers work that day. Carregar runs the setup once: it reads or creates the
 * day's count row, builds a color list at least as long as the employee count, sets each grid's
 * title and limits, registers the employees, and loads the appointments. Atualizar_Grid gets the
 * appointments from a stored procedure and sends each row to a grid by its Periodo value, with or
 * without a driver. The day's count lives in textEdit_Qtde_Recursos, which
 * Pegar_Quantidade_Motoristas_Dia, Atualizar_Quantidade_Motoristas_Dia and Atualizar_Grid each
 * read and overwrite, so the text box is their shared state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe_V2;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Agenda_Resumo_V2 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set from the page passed to Criar_Ribbon; nothing else in this class reads it.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Set only after Inicializar_Componentes returns. If setup throws (for example while
        /// parsing the count), the flag stays false and the next Carregar runs setup again.
        /// </summary>
        private bool myCarregado = false;
        /// <summary>
        /// Atualizar_Agenda indexes this by employee row position, so it must hold at least as many
        /// entries as that query returns rows. The empty list is replaced in
        /// Inicializar_Componentes.
        /// </summary>
        private List<System.Drawing.Color> listCores = new List<System.Drawing.Color>();

        /// <summary>
        /// Only wires events here. No data is loaded until the host calls Carregar.
        /// </summary>
        public uscManutencao_Agenda_Resumo_V2()
        {
            InitializeComponent();

            simpleButton_Atualizar.Click += (s, e) =>
            {
                Atualizar_Grid();
            };

            simpleButton_Atualizar_Recursos.Click += (s, e) =>
            {
                Atualizar_Quantidade_Motoristas_Dia();
            };

            // One handler is shared by all three grids, so the sender is not needed to rewrite the
            // text.
            caltarixGrade_Manha.CALTARIX_Apontar_Sucesso += CaltarixGrade_CALTARIX_Apontar_Sucesso;
            caltarixGrade_Tarde.CALTARIX_Apontar_Sucesso += CaltarixGrade_CALTARIX_Apontar_Sucesso;
            caltarixGrade_Noite.CALTARIX_Apontar_Sucesso += CaltarixGrade_CALTARIX_Apontar_Sucesso;

        }

        /// <summary>
        /// Runs only when the pointing holds more than one record. Each record's Info_5 plus a
        /// space is put in front of the text built so far, so the records appear in reverse order.
        /// Example: "AV-1" then "NF-2" gives "NF-2 AV-1 ", which is 10 characters and is kept
        /// whole; anything over 25 characters is cut to its first 25. A null Info_5 adds just the
        /// space.
        /// </summary>
        private void CaltarixGrade_CALTARIX_Apontar_Sucesso(object sender, CALTARIX_FENVETOR_Agenda_uMovMe_V2.CALTARIX_Apontar_Sucesso_EventArgs e)
        {
            string Retorno = string.Empty;
            Int32 maxStringLenght = 25;

            if (e.Apontamento.Registros.Count > 1)
            {

                for (int i = 0; i < e.Apontamento.Registros.Count; i++)
                {
                    Retorno = e.Apontamento.Registros[i].Info_5?.ToString() + " " + Retorno;
                }

                if (Retorno.Length > maxStringLenght)
                    e.Apontamento.Texto_Linha_1 = Retorno.Substring(0, maxStringLenght);
                else
                    e.Apontamento.Texto_Linha_1 = Retorno;
                e.Apontamento.Texto_Linha_2 = e.Apontamento.Texto_Linha_2;
                e.Apontamento.Texto_Linha_3 = e.Apontamento.Texto_Linha_3;
                e.Apontamento.Texto_Linha_4 = e.Apontamento.Texto_Linha_4;
                e.Apontamento.Texto_Linha_5 = e.Apontamento.Texto_Linha_5;
            }
        }

        /// <summary>
        /// The order matters. Pegar_Quantidade_Motoristas_Dia must fill the text box before the
        /// three Convert.ToInt16 reads, and the color list must be complete before Atualizar_Agenda
        /// indexes it.
        /// </summary>
        private void Inicializar_Componentes()
        {
            simpleButton_Atualizar.ImageOptions.Image = CALTARIX.Resources.Icones_32.Atualizar;
            simpleButton_Atualizar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;

            simpleButton_Atualizar_Recursos.ImageOptions.Image = CALTARIX.Resources.Icones_32.Editar;
            simpleButton_Atualizar_Recursos.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;

            // The time of day is kept in the editor, but every query below formats only the date
            // part, so the first load is for today.
            dateEdit_Dia.EditValue = DateTime.Now;

            // Leaves the stored or default count in textEdit_Qtde_Recursos; the grid limits below
            // are parsed from that text.
            Pegar_Quantidade_Motoristas_Dia();

            // Propriedades Manter entre 10 ou mais
            listCores = new List<Color>
            {
                Color.LightGreen,
                Color.LightBlue,
                Color.LightSalmon,
                Color.LightYellow,
                Color.Salmon,
                Color.LightSlateGray,
                Color.SteelBlue,
                Color.LightPink,
                Color.LightCyan,
                Color.LightSeaGreen,
            };


            // Verificar a quantidade de cores com a quantidade de motoristas
            CALTARIX.ConexaoSqlClient myConexa = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            string mySQL;
            DataSet myDataSet;

            // Counts employees with the same position key that Atualizar_Agenda lists and
            // Verificar_Cargo_Motorista_Atribuido checks, so the color count matches the number of
            // grid entries.
            mySQL = @"SELECT COUNT(empl_pkey) AS Qtde FROM Employee WHERE empl_posi_fkey = '010010000003'";

            myDataSet = myConexa.Carregar_DataSet(mySQL);
            myConexa.Fechar();

            if (myDataSet.Tables[0].Rows.Count > 0)
            {
                DataRow prop = myDataSet.Tables[0].Rows[0];

                Int32 qtd = Convert.ToInt32(prop["Qtde"]);

                var random = new Random();
                // Tops up the ten fixed colors with random ones. Example: 13 employees leaves 10
                // fixed colors plus 3 random ones. Random colors can repeat or look like the fixed
                // ones.
                while (qtd > listCores.Count)
                {
                    Color randomColor = Color.FromArgb(random.Next(256), random.Next(256), random.Next(256));
                    listCores.Add(randomColor);
                }
            }

            // End Verificar Cores
            caltarixGrade_Manha.CALTARIX_Titulo = "MANHÃ";
            // The limit falls by period: 3 in the morning, 2 in the afternoon, 1 at night.
            caltarixGrade_Manha.CALTARIX_Num_Maximo_Entregas = 3;
            // The text must parse as an Int16. There is no catch in this method, so a
            // FormatException or OverflowException goes up through Carregar.
            caltarixGrade_Manha.CALTARIX_Num_Maximo_Motoristas = Convert.ToInt16(textEdit_Qtde_Recursos.Text);

            caltarixGrade_Tarde.CALTARIX_Titulo = "TARDE";
            caltarixGrade_Tarde.CALTARIX_Num_Maximo_Entregas = 2;
            caltarixGrade_Tarde.CALTARIX_Num_Maximo_Motoristas = Convert.ToInt16(textEdit_Qtde_Recursos.Text);

            caltarixGrade_Noite.CALTARIX_Titulo = "NOITE";
            caltarixGrade_Noite.CALTARIX_Num_Maximo_Entregas = 1;
            caltarixGrade_Noite.CALTARIX_Num_Maximo_Motoristas = Convert.ToInt16(textEdit_Qtde_Recursos.Text);


            Atualizar_Agenda();
            Atualizar_Grid();
        }

        /// <summary>
        /// Registers every employee with the driver position key in all three grids, each with the
        /// same label and color, then starts each grid's agenda. Any exception goes to
        /// Util.Erros.Processar_Erro.
        /// </summary>
        private void Atualizar_Agenda()
        {
            CALTARIX.ConexaoSqlClient myConexa = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                string mySQL;
                DataSet myDataSet;

                // The description has its "Motorista " prefix removed and sets the sort order.
                // Only empl_pkey and the row position are passed to the grids.
                mySQL = @"SELECT empl_pkey, REPLACE(empl_desc, 'Motorista ', '') AS empl_desc FROM Employee WHERE empl_posi_fkey = '010010000003' ORDER BY empl_desc";

                myDataSet = myConexa.Carregar_DataSet(mySQL);
                myConexa.Fechar();

                for (int i = 0; i < myDataSet.Tables[0].Rows.Count; i++)
                {
                    DataRow prop = myDataSet.Tables[0].Rows[i];

                    // The label is the 1-based row position, so the first employee in sort order
                    // shows as "1". listCores[i] relies on the color padding, which comes from a
                    // separate count query.
                    caltarixGrade_Manha.CALTARIX_Adicionar_Motorista(prop["empl_pkey"].ToString(), (i + 1).ToString(), string.Empty, listCores[i]);
                    caltarixGrade_Tarde.CALTARIX_Adicionar_Motorista(prop["empl_pkey"].ToString(), (i + 1).ToString(), string.Empty, listCores[i]);
                    caltarixGrade_Noite.CALTARIX_Adicionar_Motorista(prop["empl_pkey"].ToString(), (i + 1).ToString(), string.Empty, listCores[i]);
                }

                // Called only after all employees are added to every grid.
                caltarixGrade_Manha.CALTARIX_Inicializar_Agenda();
                caltarixGrade_Tarde.CALTARIX_Inicializar_Agenda();
                caltarixGrade_Noite.CALTARIX_Inicializar_Agenda();

            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Public entry point for the host; later calls do nothing once setup has finished.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();

            myCarregado = true;
        }

        /// <summary>
        /// Checks the typed number first, then makes sure the date has a row, saves the number for
        /// that date, and redraws. A null date makes the (DateTime) cast throw, and the catch below
        /// handles it.
        /// </summary>
        private void Atualizar_Quantidade_Motoristas_Dia()
        {
            try
            {
                if (!int.TryParse(textEdit_Qtde_Recursos.Text, out int num))
                {
                    Util.Mensagem.Exibir_Aviso("Número Inválido");
                    return;
                }

                CALTARIX.ConexaoSqlClient myConexa = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                DateTime myDat = (DateTime)dateEdit_Dia.EditValue;

                // A date not viewed yet has no row: Pegar_Quantidade_Motoristas_Dia creates it and
                // shows its count, so the typed count is put back before the update.
                Pegar_Quantidade_Motoristas_Dia();
                textEdit_Qtde_Recursos.Text = num.ToString();

                // The quantity text comes from num.ToString(), so only the parsed integer reaches
                // the statement. The date is matched in yyyy-MM-dd form.
                string mySQL = @"UPDATE Fenvetor_Umov_Agenda_Recursos SET augr_qty = "
                               + textEdit_Qtde_Recursos.Text
                               + " WHERE augr_regi_date = '" + myDat.ToString("yyyy-MM-dd") + "'";

                DataSet myDataSet = myConexa.Carregar_DataSet(mySQL);
                myConexa.Fechar();


                // Atualizar_Grid calls Pegar_Quantidade_Motoristas_Dia again, which now finds the
                // updated row and shows the saved number.
                this.Atualizar_Grid();

            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Afterwards the date has a row and the text box shows its count. A missing row is created
        /// with the total employee count as the default.
        /// </summary>
        private void Pegar_Quantidade_Motoristas_Dia()
        {
            try
            {
                DateTime myDat = Convert.ToDateTime(dateEdit_Dia.EditValue);

                // Verifica se o dia já foi gerado
                CALTARIX.ConexaoSqlClient myConexa = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                string mySQL = @"SELECT * FROM Fenvetor_Umov_Agenda_Recursos WHERE augr_regi_date = '" + myDat.ToString("yyyy-MM-dd") + "'";

                DataSet myDataSet = myConexa.Carregar_DataSet(mySQL);
                myConexa.Fechar();


                // Example: with no row for the date and 8 matching employees, the box shows 8 and
                // a row with that date and 8 is inserted.
                if(myDataSet.Tables[0].Rows.Count == 0)
                {
                    // Não gerado,pega a quantidade total de empregados
                    myConexa = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    mySQL = @"SELECT COUNT(empl_pkey) AS Qtde FROM Employee WHERE empl_posi_fkey = '010010000003'";

                    myDataSet = myConexa.Carregar_DataSet(mySQL);
                    myConexa.Fechar();



                    // The COUNT query returns a single row, so the loop just copies its value into
                    // the text box.
                    for (int i = 0; i < myDataSet.Tables[0].Rows.Count; i++)
                    {
                        DataRow prop = myDataSet.Tables[0].Rows[i];
                        textEdit_Qtde_Recursos.Text = prop["Qtde"].ToString();
                    }

                    // Adicionar o registro do dia
                    myConexa = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    // There is no column list, so the values must follow the table's column order:
                    // date first, then quantity.
                    mySQL = @"INSERT INTO Fenvetor_Umov_Agenda_Recursos VALUES ('" + myDat.ToString("yyyy-MM-dd") + @"', " + textEdit_Qtde_Recursos.Text + ")";

                    myDataSet = myConexa.Carregar_DataSet(mySQL);
                    myConexa.Fechar();

                }
                else
                {
                    // Já gerado,pega a quantidade
                    for (int i = 0; i < myDataSet.Tables[0].Rows.Count; i++)
                    {
                        DataRow prop = myDataSet.Tables[0].Rows[i];
                        textEdit_Qtde_Recursos.Text = prop["augr_qty"].ToString();
                    }

                }



            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Returns true only if the ID matches an employee with the driver position key. Single
        /// quotes in the ID are doubled, so they stay part of the literal.
        /// </summary>
        private bool Verificar_Cargo_Motorista_Atribuido(string sMotorista_ID)
        {
            bool result = false;

            CALTARIX.ConexaoSqlClient myConexa = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            string mySQL = @"SELECT empl_pkey FROM Employee WHERE empl_posi_fkey = '010010000003' AND empl_pkey = '" + sMotorista_ID?.Replace("'", "''") + "'";

            DataSet myDataSet = myConexa.Carregar_DataSet(mySQL);
            myConexa.Fechar();

            if (myDataSet.Tables[0].Rows.Count > 0)
                result = true;

            return result;
        }

        /// <summary>
        /// The order is: check the number, reset the grids, reload the day's count and apply it as
        /// each grid's limit, add the employees again, check the date, then load and place each
        /// appointment.
        /// </summary>
        private void Atualizar_Grid()
        {
            try
            {

                // This checks the text as typed, before Pegar_Quantidade_Motoristas_Dia replaces
                // it with the stored count.
                if (!int.TryParse(textEdit_Qtde_Recursos.Text, out int num))
                {
                    Util.Mensagem.Exibir_Aviso("Número Inválido");
                    return;
                }

                // Every exit after this point calls Util.Trabalho.Descansar: the null-date return,
                // the normal end, and the catch.
                Util.Trabalho.Iniciar();

                // Each grid is reset before Atualizar_Agenda adds employees and the loop adds
                // appointments, so every refresh builds on the reset state.
                caltarixGrade_Manha.CALTARIX_Resetar();
                caltarixGrade_Tarde.CALTARIX_Resetar();
                caltarixGrade_Noite.CALTARIX_Resetar();

                Pegar_Quantidade_Motoristas_Dia();
                caltarixGrade_Manha.CALTARIX_Num_Maximo_Motoristas = Convert.ToInt16(textEdit_Qtde_Recursos.Text);
                caltarixGrade_Tarde.CALTARIX_Num_Maximo_Motoristas = Convert.ToInt16(textEdit_Qtde_Recursos.Text);
                caltarixGrade_Noite.CALTARIX_Num_Maximo_Motoristas = Convert.ToInt16(textEdit_Qtde_Recursos.Text);

                Atualizar_Agenda();

                // This runs after Pegar_Quantidade_Motoristas_Dia and Atualizar_Agenda, which have
                // already worked with the current EditValue.
                if (dateEdit_Dia.EditValue == null)
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("Data Inválida");
                    return;
                }

                CALTARIX.ConexaoSqlClient myConexa = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.Stored_Procedure mySTP = new CALTARIX.Stored_Procedure("sp_FENVETOR_uscManutencao_Agenda_Resumo_Atualizar_Grid");

                // Only the date part is sent, as a yyyy-MM-dd string on a Date parameter.
                DateTime myDat = Convert.ToDateTime(dateEdit_Dia.EditValue).Date;
                mySTP.Adicionar_Parametro("@Data_Referencia", SqlDbType.Date, myDat.ToString("yyyy-MM-dd"));

                myConexa.Carregar_Stored_Procedure(mySTP);

                DataTable dttDados = mySTP.Retorno_DataSet.Tables[0];

                // Each field is copied with ToString, so a DBNull column becomes an empty string
                // rather than null.
                for (int i = 0; i < dttDados.Rows.Count; i++)
                {
                    clsAgendamento agendamento = new clsAgendamento();

                    agendamento.Agenda_ID = dttDados.Rows[i]["Agenda_ID"].ToString();
                    agendamento.Tipo_Documento = dttDados.Rows[i]["Tipo_Documento"].ToString();
                    agendamento.Documento = dttDados.Rows[i]["Documento"].ToString();
                    agendamento.Cidade = dttDados.Rows[i]["Cidade"].ToString();
                    agendamento.Bairro = dttDados.Rows[i]["Bairro"].ToString();
                    agendamento.Periodo = dttDados.Rows[i]["Periodo"].ToString();
                    agendamento.Entidade_ID = dttDados.Rows[i]["Entidade_ID"].ToString();
                    agendamento.Entidade_Nome = dttDados.Rows[i]["Entidade_Nome"].ToString();
                    agendamento.Motorista_ID = dttDados.Rows[i]["Motorista_ID"].ToString();
                    agendamento.Motorista_Nome = dttDados.Rows[i]["Motorista_Nome"].ToString();


                    BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe_V2.clsApontamento.clsRegistro registro = new BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe_V2.clsApontamento.clsRegistro();


                    // Se for assistência técnica, Truncar o código interno aos primeiros 25 caracteres
                    if (agendamento.Tipo_Documento == "AV") {
                        if (agendamento.Documento.Length > 25)
                            agendamento.Documento = agendamento.Documento.Substring(0, 25);
                    }

                    // Verifica se o empregado é um motorista e reseta caso  não seja
                    if (!Verificar_Cargo_Motorista_Atribuido(agendamento.Motorista_ID))
                        agendamento.Motorista_ID = "";

                    // An empty ID uses the overload without a driver ID, and Info_3 is stored
                    // empty.
                    if (agendamento.Motorista_ID == "")
                    { 
                        registro = new BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe_V2.clsApontamento.clsRegistro
                        {
                            Info_1 = agendamento.Agenda_ID,
                            Info_2 = agendamento.Periodo,
                            Info_3 = agendamento.Motorista_ID,
                            Info_4 = agendamento.Entidade_ID,
                            Info_5 = agendamento.Tipo_Documento + "-" + agendamento.Documento
                        };

                        // The comparison is exact and case-sensitive. Only "Manha" and "Tarde"
                        // pick the first two grids; any other value, including empty, goes to the
                        // night grid.
                        if (agendamento.Periodo == "Manha")
                        {
                            caltarixGrade_Manha.CALTARIX_Adicionar_Apontamento(
                            registro,
                            agendamento.Entidade_ID,
                            agendamento.Tipo_Documento + "-" + agendamento.Documento,
                            agendamento.Entidade_Nome,
                            agendamento.Bairro,
                            agendamento.Cidade,
                            agendamento.Motorista_Nome
                            );
                        }
                        else if (agendamento.Periodo == "Tarde")
                        {
                            caltarixGrade_Tarde.CALTARIX_Adicionar_Apontamento(
                            registro,
                            agendamento.Entidade_ID,
                            agendamento.Tipo_Documento + "-" + agendamento.Documento,
                            agendamento.Entidade_Nome,
                            agendamento.Bairro,
                            agendamento.Cidade,
                            agendamento.Motorista_Nome
                            );
                        }
                        else
                        {
                            caltarixGrade_Noite.CALTARIX_Adicionar_Apontamento(
                            registro,
                            agendamento.Entidade_ID,
                            agendamento.Tipo_Documento + "-" + agendamento.Documento,
                            agendamento.Entidade_Nome,
                            agendamento.Bairro,
                            agendamento.Cidade,
                            agendamento.Motorista_Nome
                            );
                        }

                    }
                    //Se motorista estiver na agenda
                    else
                    {
                        // Built the same way as in the unassigned branch. Only the overload
                        // differs, which here takes the driver ID first.
                        registro = new BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe_V2.clsApontamento.clsRegistro
                        {
                            Info_1 = agendamento.Agenda_ID,
                            Info_2 = agendamento.Periodo,
                            Info_3 = agendamento.Motorista_ID,
                            Info_4 = agendamento.Entidade_ID,
                            Info_5 = agendamento.Tipo_Documento + "-" + agendamento.Documento
                        };

                        // The leading Motorista_ID ties the appointment to the entry
                        // Atualizar_Agenda registered under that same empl_pkey.
                        if (agendamento.Periodo == "Manha")
                        {
                            caltarixGrade_Manha.CALTARIX_Adicionar_Apontamento(
                            agendamento.Motorista_ID,
                            registro,
                            agendamento.Entidade_ID,
                            agendamento.Tipo_Documento + "-" + agendamento.Documento,
                            agendamento.Entidade_Nome,
                            agendamento.Bairro,
                            agendamento.Cidade,
                            agendamento.Motorista_Nome
                            );
                        }
                        else if (agendamento.Periodo == "Tarde")
                        {
                            caltarixGrade_Tarde.CALTARIX_Adicionar_Apontamento(
                            agendamento.Motorista_ID,
                            registro,
                            agendamento.Entidade_ID,
                            agendamento.Tipo_Documento + "-" + agendamento.Documento,
                            agendamento.Entidade_Nome,
                            agendamento.Bairro,
                            agendamento.Cidade,
                            agendamento.Motorista_Nome
                            );
                        }
                        else
                        {
                            caltarixGrade_Noite.CALTARIX_Adicionar_Apontamento(
                            agendamento.Motorista_ID,
                            registro,
                            agendamento.Entidade_ID,
                            agendamento.Tipo_Documento + "-" + agendamento.Documento,
                            agendamento.Entidade_Nome,
                            agendamento.Bairro,
                            agendamento.Cidade,
                            agendamento.Motorista_Nome
                            );
                        }
                    }
                }

                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Adds a "Fechar" group tagged "##" to the given ribbon page. Its button closes the form
        /// that hosts this control.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup.Tag = "##";

            var btnFechar = objRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(null);
            btnFechar.ItemClick += delegate
            {
                ParentForm.Close();
            };
        }

        /// <summary>
        /// Holds one stored-procedure row while it is being placed. Every property starts as an
        /// empty string, so nothing is null before assignment. Problema is not filled in this
        /// class.
        /// </summary>
        public class clsAgendamento
        {
            public string Agenda_ID { get; set; } = string.Empty;
            public string Tipo_Documento { get; set; } = string.Empty;
            public string Documento { get; set; } = string.Empty;
            public string Periodo { get; set; } = string.Empty;
            public string Entidade_ID { get; set; } = string.Empty;
            public string Entidade_Nome { get; set; } = string.Empty;
            public string Cidade { get; set; } = string.Empty;
            public string Bairro { get; set; } = string.Empty;
            public string Motorista_ID { get; set; } = string.Empty;
            public string Motorista_Nome { get; set; } = string.Empty;
            public string Problema { get; set; } = string.Empty;
        }
    }
}
