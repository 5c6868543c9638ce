/*
 * Patient with Id, Ssin and Name; UserJsonRepository matches patients by Id or Ssin.
 */
namespace DorneNo.Model
{
    public class FullPatient
    {
        public string Id { get; set; }
        public string Ssin { get; set; }
        public string Name { get; set; }
    }
}
