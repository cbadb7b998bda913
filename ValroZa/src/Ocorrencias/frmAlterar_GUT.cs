using System;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Objetos.CALTARIXAdmin;

namespace ValroZa.Ocorrencias
{
    /// <summary>
    /// Missing from the first commit (written from uscCALTARIX_Tarefa, which fills its GUT combos
    /// here): the GUT matrix dialog of a task. Each combo holds the grades 1 to 5 of its scale keyed
    /// by the enum value, which uscCALTARIX_Tarefa reads back with Dicionario.Pegar_Chave and
    /// positions from the cocrr_gut_* columns.
    /// </summary>
    public class frmAlterar_GUT : XtraForm
    {
        public static void Preencher_Combos(ComboBoxEdit comboBoxEdit_Gravidade, ComboBoxEdit comboBoxEdit_Urgencia, ComboBoxEdit comboBoxEdit_Tendencia)
        {
            Preencher_Combo(comboBoxEdit_Gravidade, typeof(clsCALTARIX_Admin_Ocorrencia.eGUT_Gravidade));
            Preencher_Combo(comboBoxEdit_Urgencia, typeof(clsCALTARIX_Admin_Ocorrencia.eGUT_Urgencia));
            Preencher_Combo(comboBoxEdit_Tendencia, typeof(clsCALTARIX_Admin_Ocorrencia.eGUT_Tendencia));
        }

        // Indefinido (0) is left out: the grade has to be chosen.
        private static void Preencher_Combo(ComboBoxEdit comboBoxEdit, Type tpEscala)
        {
            comboBoxEdit.Properties.BeginUpdate();
            comboBoxEdit.Properties.Items.Clear();
            foreach (object objGrau in Enum.GetValues(tpEscala))
            {
                int iGrau = Convert.ToInt32(objGrau);
                if (iGrau > 0)
                    comboBoxEdit.Properties.Items.Add(new Dicionario(iGrau.ToString(), iGrau + " - " + objGrau.ToString().Replace('_', ' ')));
            }
            comboBoxEdit.Properties.EndUpdate();
        }
    }
}
