// Stand-in for the namespace Serenity.Services, whose package no registry here serves.
// src/OlxUser.cs and src/OlxUserData.cs name it in a using line and use nothing from it.
namespace Serenity.Services
{
}
