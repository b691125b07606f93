// Part of the test library storage stand-in (Test.Methods.ApplicationTest.ServiceInterface): see README.md, "Stand-ins".
using System;
using System.Collections.Generic;
using System.Drawing;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface
{
	/// <summary>
	/// The parameters of a setup, in the order of the definition, and their diagram.
	/// </summary>
	public class ParameterSet : IParameterSet
	{
		#region Fields

		private readonly List<Parameter> parameters;
		private readonly RasterImageBearer diagram;

		#endregion

		#region Constructors

		/// <summary>Creates a set of the given parameters; <paramref name="diagram"/> is encoded image bytes or null.</summary>
		public ParameterSet(IEnumerable<Parameter> parameters, byte[] diagram)
		{
			this.parameters = new List<Parameter>(parameters);
			this.diagram = new RasterImageBearer(diagram, new Size(1, 1));
		}

		#endregion

		#region IParameterSet members

		/// <summary>The number of parameters.</summary>
		public int Count
		{
			get { return this.parameters.Count; }
		}

		/// <summary>The parameter at an index.</summary>
		public IParameter this[int index]
		{
			get { return this.parameters[index]; }
		}

		/// <summary>The diagram (a blank 1 x 1 bitmap when there is none).</summary>
		public RasterImageBearer DiagramBearer
		{
			get { return this.diagram; }
		}

		#endregion

		#region Methods

		/// <summary>The parameter of a name, or null.</summary>
		public Parameter Find(string name)
		{
			return this.parameters.Find(delegate(Parameter p) { return p.Name == name; });
		}

		#endregion
	}
}
