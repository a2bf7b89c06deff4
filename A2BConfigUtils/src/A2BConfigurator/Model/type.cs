/*
 * A lowercase enumeration of value kinds with three members: integer, list and text.
 */
namespace A2BConfigurator.Model
{
    public enum type { integer, list, text}
}
