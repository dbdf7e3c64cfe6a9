using System;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportDesigner.Components.Drawing;
using System.Collections.Generic;
namespace Melralia.ReportDesigner.Components.Layers
{
	/// <summary>
	/// 레이어
	/// </summary>
    public class Layer: IDisposable
	{
		/// <summary>
		/// Stays null until Bands is assigned. Layers.CreateNewLayer and Clone both assign one.
		/// </summary>
		BandList _bandList;
		bool _disposed;
		/// <summary>
		/// 이름
		/// </summary>
		string _name;
		/// <summary>
		/// 레이어가 활성화(편집가능) 여부
		/// </summary>
		bool _active;
		/// <summary>
		/// 레이어가 보여지는 여부
		/// </summary>
		bool _visible;

		/// <summary>
		/// Получает или задает именя
		/// </summary>
		public string Name
		{
			get{return _name;}
			set{_name = value;}
		}

		/// <summary>
		/// Получает или задает редактируемый слой
		/// </summary>
		public bool IsActive
		{
			get{return _active;}
			set{_active = value;}
		}
		
		/// <summary>
		/// Получает или задает будет ли отображаться данный слой или нет
		/// </summary>
		public bool IsVisible
		{
			get{return _visible;}
			set{_visible = value;}
		}

        /// <summary>
        /// Получает или задает список бендов слоя
        /// </summary>
		public BandList Bands
		{
			get{return _bandList;}
			set{_bandList = value;}
		}
		
		/// <summary>
		/// 레이어 데이터 복사.
		/// 레이어가 가지고 있는 밴드도 같이 복사된다.
		/// </summary>
		/// <returns>자기자신의 복사본</returns>
		public Layer Clone()
		{
			Layer clonedLayer = new Layer();

			// Bands are cloned one by one. Adding through BandList.Add re-sorts them.
			clonedLayer.Bands = new BandList();
			foreach(BandObject bandObj in this.Bands)
			{
                clonedLayer.Bands.Add(bandObj.Clone());
            }
			clonedLayer._active = this._active;
			clonedLayer._name = this._name;
			clonedLayer._visible = this._visible;

			return clonedLayer;
		}

		/// <summary>
		/// 그림
		/// </summary>
		/// <param name="e"></param>
		internal void Draw(PaintEventArgs e)
		{
			_bandList.Draw(e);
		}

		/// <summary>
		/// 바인딩용 그림
		/// </summary>
		/// <param name="dzPrintInfo"></param>
		internal void DrawBinding(DzPrintInfo dzPrintInfo)
		{
			_bandList.DrawBinding(dzPrintInfo);
		}

		/// <summary>
		/// 트리노드 갱신
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public TreeNode SetTreeNode(TreeNode node)
		{
			TreeNode newNode = new TreeNode();

			foreach(BandObject obj in this.Bands)
			{
				// The node key is the band Id, and Tag holds the band for lookups from the tree.
				// The node passed in is returned, not newNode.
				newNode = node.Nodes.Add(obj.Id, obj.Name);
				newNode.Tag = obj;
				obj.SetTreeNode(newNode);
			}

			node.Expand();

			return node;
		}

		/// <summary>
		/// 그룹 리스트 설정
		/// </summary>
		/// <param name="bandID"></param>
		/// <param name="groupList"></param>
		public void ReplaceGroupControlList(string bandID, List<List<string>> groupList)
		{
			bool containComponentObject = false;
			
			// A top-level band with that Id is checked first. Only when none matches is every band
			// asked to search its nested bands.
			foreach(BandObject bandObj in this.Bands)
			{
				if(bandObj.Id == bandID)
				{	
					bandObj.ControlList.PackingControlList = groupList;

					containComponentObject = true;
					break;
				}
			}
	
			if(!containComponentObject)
			{
				foreach(BandObject bandObj in this.Bands)
					bandObj.ReplaceGroupContolList(bandID, groupList);
			}
		}

		/// <summary>
		///  오브젝트 바꾸기 실패시에는 오브젝트 추가를 한다.
		/// </summary>
		/// <param name="cObj"></param>
		public void ReplaceObjects(ComponentsObject cObj)
		{
			bool containKey = false;
			for(int i = 0; i < this.Bands.Count; i++)
			{
				// The loop does not stop at a match, so every top-level band with this Id is
				// replaced. The replacement takes the old band's Parent.
				if(this.Bands[i].Id == cObj.Id)
				{		
					cObj.Parent = this.Bands[i].Parent;
					this.Bands.Replace(i, cObj);
					containKey = true;
				}
			}

			if(!containKey)
			{
				for(int i = 0; i < Bands.Count; i++)
				{
					this.Bands[i].ReplaceComponentObjects(cObj);
				}
			}

			// Rerun because the replacement can have a different height.
			Bands.InSequence();
		}

		/// <summary>
		/// 삭제된 콘트롤은 삽입을 해준다.
		/// </summary>
		/// <param name="cObj"></param>
		public bool AddDeletedCom(ComponentsObject cObj)
		{
			bool executeResult = false;
			for(int i = 0; i < this.Bands.Count; i++)
			{	
				// The first band, or any of its nested child bands, that accepts the component
				// ends the search.
				if(this.Bands[i].AddDeletedComponent(cObj))
				{
					executeResult = true;
					break;
				}
				
				foreach(BandObject b in this.Bands[i].GetChildComponent<BandObject>(true))
				{	
					if(b.AddDeletedComponent(cObj))
					{
						executeResult = true;
						break;
					}
				}
				
				if(executeResult)
				{
					break;
				}
			}

			// A component that no band accepts is re-added as a top-level band only when its
			// parent is a Report.
			if(!executeResult && cObj.Parent is Report)
			{
				Bands.Add(cObj);
				executeResult = true;
			}
			Bands.InSequence();
			return executeResult;
		}

		
		/// <summary>
		/// 추가된 콘트롤은 삭제를 해준다.
		/// </summary>
		/// <param name="cObj"></param>
		public bool DelAddedCom(ComponentsObject cObj)
		{
			bool executeResult = false;
			for(int i = 0; i < this.Bands.Count; i++)
			{	
				// Nested removal is tried first. Only then is a top-level band with the same Id
				// removed.
				if(this.Bands[i].DeleteAddedComponent(cObj))
				{
					executeResult = true;
					break;
				}
			}

			if(!executeResult)
			{
				for(int i = 0; i < this.Bands.Count; i++)
				{
					if(this.Bands[i].Id.Equals(cObj.Id))
					{
						this.Bands.RemoveAt(i);
						executeResult = true;
						break;
					}
				}
			}
			Bands.InSequence();
			return executeResult;
		}
		
		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					if (_bandList != null)
					{
						// Bands are disposed before the list is emptied.
						_bandList.Dispose();
						_bandList.Clear();
					}
				}
			}
			_disposed = true;
		}

        public void Dispose()
        {
            Dispose(true);
        }

    }
}
