/*
 * A typed, ordered list of SetupParamEditorProviders that chooses an editor for a parameter.
 * GetEditor and the IParameterUIProvider Create method both walk the providers in list order and
 * use the first one whose Test accepts the parameter. Because OnInsert rejects every other type,
 * the casts in the indexer and in the foreach loops cannot fail.
 */
using System;
using Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface;
using IParameterUIProvider = Agilent.B1500.Test.Creation.ApplicationTest.Design.IParameterUIProvider;
using IParameterUI = Agilent.B1500.Test.Creation.ApplicationTest.Design.IParameterUI;

namespace Agilent.B1500.Test.Operation.ApplicationTest
{
	// とりあえず最低限の表面的な不安定性はここで吸収する。しかしシステムの安定性は担保できない。
	// これでもまだぬるい。ApplicationTest側でチェックする範囲と、UIだけで吸収する範囲がある。
	// UIなしの場合、ApplicationTestが指定をしない限り、ApplicationTestが全てデフォルトに設定すしていれば、
	// UIデザイン側ではチェック・修正は不要と言える。ApplicationTestが指定側なら、指定の正当性チェックは
	// UIデザイン側でチェックしておくと、ユーザエラーを防ぐための自動修正が想定される。
	// しかしながら、UIありの場合は、UIの誤作動があったり、ApplicationTestが修正をしない場合は、吸収しない
	// と誤動作に繋がる。ユーザエラーも抑止できない。
	// あまり吸収しようと頑張ると、UIだのApplicationTestは一人で完結するものではなくなってしまうので、
	// その境界線をよく考えて実装する必要がある。

	public class SetupParamEditorProviderCollection : System.Collections.CollectionBase, IParameterUIProvider
	{
		public SetupParamEditorProvider this[int index]
		{
			get
			{
				return (SetupParamEditorProvider)this.List[index];
			}
		}

		public int Add(SetupParamEditorProvider value)
		{
			return this.List.Add(value);
		}

		public int IndexOf(SetupParamEditorProvider value)
		{
			return this.List.IndexOf(value);
		}

		public void Insert(int index, SetupParamEditorProvider value)
		{
			this.List.Insert(index, value);
		}

		public void Remove(SetupParamEditorProvider value)
		{
			this.List.Remove(value);
		}

		public bool Contains(SetupParamEditorProvider value)
		{
			return this.List.Contains(value);
		}

		/// <summary>
		/// CollectionBase calls this before each insert through List, so Add, Insert and any IList
		/// insert are checked. Null fails the "is" test too and throws ArgumentException.
		/// </summary>
		protected override void OnInsert(int index, Object value)
		{
			if (!(value is SetupParamEditorProvider))
			{
				throw new System.ArgumentException("Specified object is invalid type.", "value");
			}
		}

		/// <summary>
		/// The first match wins, so providers added earlier take precedence. A null parameter or no
		/// match gives null. If the matching provider's Create returns null, later providers are
		/// not tried.
		/// </summary>
		public ISetupParamEditor GetEditor(Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface.IParameter argParam)
		{
			if (argParam == null) return null;
			foreach (SetupParamEditorProvider provider in this)
				if (provider.Test(argParam))
					return provider.Create(argParam);
			return null;
		}

		#region IParameterUIProvider メンバ

		/// <summary>
		/// Same search as GetEditor, but the result goes through "as IParameterUI", so an editor
		/// that does not implement it comes back as null.
		/// </summary>
		public IParameterUI Create(Agilent.B1500.Test.Methods.ApplicationTest.ServiceInterface.IParameter paramter)
		{
			if (paramter == null) return null;
			foreach (SetupParamEditorProvider provider in this)
				if (provider.Test(paramter))
					return provider.Create(paramter) as IParameterUI;
			return null;
		}

		#endregion


		public SetupParamEditorProviderCollection()
		{
			List.Clear();
		}
	}
}
