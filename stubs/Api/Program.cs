// Stand-in for the MyVote web API, a server this project cannot have: the app's routes, data in memory.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using MyVote.Common.Models;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace MyVote.Api
{
    public static class Program
    {
        public static void Main()
        {
            Build("http://localhost:5080").Run();
        }

        public static WebApplication Build(string url)
        {
            var app = WebApplication.Create();
            app.Urls.Add(url);
            var users = new ConcurrentDictionary<string, User>();
            var passwords = new ConcurrentDictionary<string, string>();
            var tokens = new ConcurrentDictionary<string, string>();
            var votes = new ConcurrentDictionary<(string, int), Candidate>();
            var countries = new[]
            {
                new Country { Id = 1, Name = "Colombia", Cities = new List<City> { new City { Id = 1, Name = "Medellín" }, new City { Id = 2, Name = "Bogotá" } } },
                new Country { Id = 2, Name = "Peru", Cities = new List<City> { new City { Id = 3, Name = "Lima" } } }
            };
            var events = new[]
            {
                new EventVote { Id = 1, Name = "Mayor", Description = "City mayor", StartDate = DateTime.Today.AddDays(-1), EndDate = DateTime.Today.AddDays(30) },
                new EventVote { Id = 2, Name = "Council", Description = "City council", StartDate = DateTime.Today.AddDays(-30), EndDate = DateTime.Today.AddDays(-2) }
            };
            Candidate C(int id, string name, int votes) => new Candidate { Id = id, Name = name, Proposal = $"{name} for all.", VotesCount = votes };
            (int Event, Candidate Candidate)[] candidates = { (1, C(1, "Ana", 0)), (1, C(2, "Luis", 0)), (2, C(3, "Eva", 5)), (2, C(4, "Juan", 8)) };
            string User(HttpRequest request) => tokens.GetValueOrDefault(request.Headers.Authorization.ToString().Split(' ').Last()) ?? "";
            IResult Fail(string message) => Results.Text(message, statusCode: 400);

            app.MapPost("/api/Account", (NewUserRequest user) =>
            {
                if (!passwords.TryAdd(user.UserName, user.Password))
                {
                    return Fail($"The email {user.UserName} is already registered.");
                }

                user.Password = null;
                users[user.UserName] = user;
                return Results.Ok();
            });
            app.MapPost("/api/Account/CreateToken", (TokenRequest request) =>
            {
                var token = Guid.NewGuid().ToString("N");
                return passwords.TryGetValue(request.Username, out var password) && password == request.Password && tokens.TryAdd(token, request.Username)
                    ? Results.Ok(new TokenResponse { Token = token }) : Fail("Wrong email or password.");
            });
            app.MapGet("/api/Account/{email}", (string email) => users[email]);
            app.MapPost("/api/Account/Update", (User user, HttpRequest request) =>
                User(request) is "" ? Results.Unauthorized() : Results.Ok(users[user.UserName = User(request)] = user));
            app.MapPost("/api/Account/ChangePassword", (ChangePasswordRequest change, HttpRequest request) =>
                passwords.TryUpdate(User(request), change.NewPassword, change.OldPassword) ? Results.Ok() : Fail("Wrong current password."));
            app.MapGet("/api/Countries", () => countries);
            app.MapGet("/api/Events", () => events);
            app.MapGet("/api/Events/{id}/Candidates", (int id) => candidates.Where(c => c.Event == id).Select(c => c.Candidate));
            app.MapGet("/api/EventVote/{id}", (int id, HttpRequest request) => votes.GetValueOrDefault((User(request), id)));
            app.MapPost("/api/EventVote/Vote", (VoteRequest request, HttpRequest http) =>
            {
                var email = User(http);
                var (id, candidate) = candidates.FirstOrDefault(c => c.Candidate.Id == request.CandidateId);
                return email == "" ? Results.Unauthorized()
                    : !events.Any(e => e.Id == id && e.StartDate < DateTime.Now && e.EndDate > DateTime.Now) ? Fail("The event is not open.")
                    : !votes.TryAdd((email, id), candidate) ? Fail("You already voted in this event.")
                    : Results.Ok(++candidate.VotesCount);
            });
            return app;
        }
    }
}
