/*
 * Holds plain data types for the demo lists: a person, a chat message, and an ItemData that holds
 * up to nine CollectionItem slots.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SuperScrollView
{
    public class PersonInfo
    {
        public int mId;                      //Person id
        public string mName;                 //显示的名称
        public string mHeadIcon;             //头像
    }

    public class ChatMsg
    {
        public int mPersonId;
        public SuperScrollView.MsgTypeEnum mMsgType;         //消息类型
        public string mSrtMsg;               //消息内容
        public string mPicMsgSpriteName;     //图片消息
    }

    public class ItemData
    {
        public CollectionItem[] collectionItems;//最大容纳9条数据

        public ItemData()
        {
            this.collectionItems = new CollectionItem[9];
        }

        /// <summary>
        /// Puts the item in the first null slot and returns true. Once all nine slots hold items it
        /// returns false and does not store the item. A slot set back to null is filled again
        /// before any later slot.
        /// </summary>
        public bool add(CollectionItem collectionItem)
        {
            int length = this.collectionItems.Length;
            int i;
            for (i = 0; i < length; i++)
            {
                if (this.collectionItems[i] == null)
                {
                    this.collectionItems[i] = collectionItem;
                    return true;
                }
            }
            return false;
        }
    }
}
