/*
 * Defines the Vinhedo collection-type codes, with A_Receber as 0 and Retido_Na_Fonte as 1.
 */
namespace CALTARIX.NFSe.Schemas.Vinhedo
{
	public enum eTipDeRecolhimento
	{
		A_Receber= 0,
		Retido_Na_Fonte= 1,
	}

}
