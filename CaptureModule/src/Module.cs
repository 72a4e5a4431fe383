/*
 * Declares an empty internal class named Module with no members.
 */
using Infrastructure.Services;
using System.ComponentModel.Composition;

internal class Module
{
}
