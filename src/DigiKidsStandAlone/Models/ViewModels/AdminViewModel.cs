/*
 * Carries ASP.NET Core Identity users and roles together so one view can list both.
 */
using Microsoft.AspNetCore.Identity;
using System.Collections.Generic;

namespace DigiKidsStandAlone.Models.ViewModels
{
	public class AdminViewModel
	{
		public IEnumerable<IdentityUser> IdentitieUsers { get; set; }
		public IEnumerable<IdentityRole> IdentitieRoles { get; set; }
	}
}
