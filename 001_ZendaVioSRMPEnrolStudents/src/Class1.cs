/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace ZendaVio.SRMP.EnrolStudents
{
    public class Class1
    {
        public Class1()
        { }

    }
}
