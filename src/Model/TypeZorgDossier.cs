/*
 * Two kinds, Wondzorg and Medicaatbedeling, that seven IZorgRepository methods take as an
 * argument.
 */
namespace DorneNo.Model
{
    public enum TypeZorgDossier
    {
        Wondzorg,
        Medicaatbedeling
    }
}
